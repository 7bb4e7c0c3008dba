/*
 * Types that XmlSerializer maps a metadata frame onto, one set for face detection frames and one
 * for face compare frames. The generic envelope nests VideoAnalytics, then Frame, which carries
 * the UtcTime attribute and the repeated Object elements. Each namespace's MetadataStream fixes
 * TObject and is the root type the serializer reads. Every type is bound to the ONVIF schema
 * namespace, so elements in another namespace are not read into these properties. The compare face
 * type extends the detection face type, so both carry age, gender and the accessory fields.
 */
using System;
using System.Xml.Serialization;

namespace BeltaBex.DeviceMessageXML
{
    internal static class Onvif
    {
        public const string Schema = "http://www.onvif.org/ver10/schema";
    }

    /// <summary>
    /// The metadata frame's envelope, the same for both kinds of frame; TObject is the kind's
    /// object.
    /// </summary>
    [XmlType(Namespace = Onvif.Schema)]
    public class MetadataStream<TObject>
    {
        /// <summary>
        /// With no attributes the element names come from the property names, so VideoAnalytics and
        /// Frame below it must be spelled exactly as the properties are.
        /// </summary>
        public MetadataStreamVideoAnalytics<TObject> VideoAnalytics { get; set; }
    }

    [XmlType(Namespace = Onvif.Schema)]
    public class MetadataStreamVideoAnalytics<TObject>
    {
        public MetadataStreamVideoAnalyticsFrame<TObject> Frame { get; set; }
    }

    [XmlType(Namespace = Onvif.Schema)]
    public class MetadataStreamVideoAnalyticsFrame<TObject>
    {
        /// <summary>
        /// Read from an attribute on the Frame element rather than a child element; text that does
        /// not parse as an XML dateTime makes Deserialize throw for the whole frame.
        /// </summary>
        [XmlAttribute]
        public DateTime UtcTime { get; set; }

        /// <summary>
        /// Repeated Object elements sit directly under Frame, with no wrapping array element, and
        /// each becomes one entry in order.
        /// </summary>
        [XmlElement("Object")]
        public TObject[] Object { get; set; }
    }
}

namespace BeltaBex.DeviceMessageXML.FaceRecognitionDetectionMetadata
{
    /// <summary>
    /// A face detection frame from the metadata device: one image per detected face.
    /// </summary>
    [XmlRoot(Namespace = Onvif.Schema)]
    public class MetadataStream : MetadataStream<MetadataStreamVideoAnalyticsFrameObject>
    {
    }

    [XmlType(Namespace = Onvif.Schema)]
    public class MetadataStreamVideoAnalyticsFrameObject
    {
        public MetadataStreamVideoAnalyticsFrameObjectAppearance Appearance { get; set; }
    }

    [XmlType(Namespace = Onvif.Schema)]
    public class MetadataStreamVideoAnalyticsFrameObjectAppearance
    {
        public string ImageDataBase64 { get; set; }
        public MetadataStreamVideoAnalyticsFrameObjectAppearanceHumanFace HumanFace { get; set; }
    }

    [XmlType(Namespace = Onvif.Schema)]
    public class MetadataStreamVideoAnalyticsFrameObjectAppearanceHumanFace
    {
        /// <summary>
        /// An int, so an Age element that is empty or not a whole number fails the whole frame,
        /// which GetMetadataSession then logs and skips.
        /// </summary>
        public int Age { get; set; }
        public string Gender { get; set; }
        public string Emotion { get; set; }
        public string Glasses { get; set; }
        public string Mask { get; set; }
        public string Beard { get; set; }
    }
}

namespace BeltaBex.DeviceMessageXML.FaceRecognitionCompareMetadata
{
    /// <summary>
    /// A face compare frame from the metadata device: each face carries two images, the enrolled
    /// photo first and the scene snapshot second, and the matched person's record.
    /// </summary>
    [XmlRoot(Namespace = Onvif.Schema)]
    public class MetadataStream : MetadataStream<MetadataStreamVideoAnalyticsFrameObject>
    {
    }

    [XmlType(Namespace = Onvif.Schema)]
    public class MetadataStreamVideoAnalyticsFrameObject
    {
        public MetadataStreamVideoAnalyticsFrameObjectAppearance Appearance { get; set; }
    }

    [XmlType(Namespace = Onvif.Schema)]
    public class MetadataStreamVideoAnalyticsFrameObjectAppearance
    {
        /// <summary>
        /// Each ImageDataBase64 element becomes one entry in document order. A face with the
        /// enrolled photo and the scene gives Length 2, which GetMetadataSession takes as a compare
        /// frame, while one image gives Length 1.
        /// </summary>
        [XmlElement("ImageDataBase64")]
        public string[] ImageDataBase64 { get; set; }
        public MetadataStreamVideoAnalyticsFrameObjectAppearanceHumanFace HumanFace { get; set; }
    }

    /// <summary>
    /// The separate XML type name is needed because the base detection face type has the same class
    /// name and namespace, and XmlSerializer rejects two types with the same XML name.
    /// </summary>
    [XmlType("CompareMetadataStreamVideoAnalyticsFrameObjectAppearanceHumanFace", Namespace = Onvif.Schema)]
    public class MetadataStreamVideoAnalyticsFrameObjectAppearanceHumanFace : FaceRecognitionDetectionMetadata.MetadataStreamVideoAnalyticsFrameObjectAppearanceHumanFace
    {
        public string Name { get; set; }
        public string ID { get; set; }
        public string CertificateType { get; set; }
        /// <summary>
        /// Reads a date-only value with no time part; the DateTime comes out at midnight.
        /// </summary>
        [XmlElement(DataType = "date")]
        public DateTime Birthday { get; set; }
        public string Country { get; set; }
        public string Province { get; set; }
        public string City { get; set; }
        public string HomeAddress { get; set; }
        public string GroupName { get; set; }
        public string Confidence { get; set; }
        public string Comment { get; set; }
    }
}

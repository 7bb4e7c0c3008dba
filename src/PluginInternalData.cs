using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;

namespace BeltaBex.Client
{
    /// <summary>
    /// The data the plug-in's parts hand each other.
    /// </summary>
    public class PluginInternalData
    {
        /// <summary>
        /// A camera and metadata pair waiting for an image viewer. The background plug-in gives it
        /// to the next viewer and clears it.
        /// </summary>
        public static ItemInfo selectInfo;

        /// <summary>
        /// One detected face from a face detection frame.
        /// </summary>
        public class FaceRecognitionDetectionData
        {
            public int age;
            public bool beard;
            public string expression;
            public string gender;
            public bool glasses;
            public bool mask;
            public Bitmap sceneImage;
            public DateTime time;
        }

        /// <summary>
        /// One face matched against the face database: the detection plus the enrolled person.
        /// </summary>
        public class FaceRecognitionCompareData : FaceRecognitionDetectionData
        {
            public string address;
            public DateTime birthday;
            public string city;
            public string country;
            public string id;
            public string idType;
            public string name;
            public string province;
            public string similarity;
            public string faceDatabaseName;
            public string notes;
            public Bitmap databaseImage;
        }

        /// <summary>
        /// Static, so a panel opened later shows what came before.
        /// </summary>
        public class FaceRecognitionHistoricalData
        {
            public static List<FaceRecognitionDetectionData> faceDetectionData = new List<FaceRecognitionDetectionData>();
            public static List<FaceRecognitionCompareData> faceCompareData = new List<FaceRecognitionCompareData>();
        }

        /// <summary>
        /// People counts for the chart: one series per line.
        /// </summary>
        public class PeopleCountData
        {
            public List<ObservableCollection<KeyValuePair<string, int>>> _peopleAllList;
            public int _residenceTime;
            public string _axisXTitle;
        }
    }
}

using System;

namespace BelnoTra.ToneDecoderNet
{
    public class GeoArea
    {
        int m_StateCode;
        string m_StateName;
        string m_StateNameShort;
        int m_CountyCode;
        string m_CountyName;
        string m_Portion;

        public int StateCode { get { return m_StateCode; } }
        public int CountyCode { get { return m_CountyCode; } }
        public string Portion { get { return m_Portion; } }
        public string CountyName { get { return m_CountyName; } }
        public string StateName { get { return m_StateName; } }
        public string StateNameShort { get { return m_StateNameShort; } }
    }


    public class SAMETextParse
    {
        GeoArea[] m_Areas;
        string m_org;
        int m_hour;
        int m_minute;
        string m_station;
        string m_EventType;
        DateTime m_UTC;

        public string Originator { get { return m_org; } }
        public string EventType { get { return m_EventType; } }
        public string Station { get { return m_station; } }
        public DateTime IssueDateTime { get { return m_UTC; } }
        public GeoArea[] GeoAreas { get { return m_Areas; } }
    }
}

/*
 * Filter for news board queries by reader kind, application id and status. It is marked
 * serializable and carries an XML type namespace for XML serialization.
 */
using System;
using System.Xml.Serialization;

namespace Srm.Model.DTO.Message
{
    /// <summary>
    /// XmlSerializer uses the XmlType namespace for this type, so changing it changes the
    /// serialized form that other parties must match.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "http://SIUP/SharedTypes")]
    public class NewsBoardCriteria : ICriteria
    {
        public NewsBoardCriteria() { }

        public ReaderKind ReaderKind
        {
            get { return _readerKind; }
            set { _readerKind = value; }
        }

        public int AppId
        {
            get { return _appId; }
            set { _appId = value; }
        }

        public NewsBoardStatus Status
        {
            get { return _status; }
            set { _status = value; }
        }

        private ReaderKind _readerKind;
        private int _appId;
        private NewsBoardStatus _status;
    }
}

/*
 * Holds the settings of an RFID element and copies them to and from child entries of that
 * element's XML node. SaveToXML writes one entry per property, and LoadFromXML reads the same
 * entry names back. It parses the integer and boolean entries and takes the strings as they are.
 * Clone gives an independent copy of the settings.
 */
using System;
using System.Xml;

namespace DrawToolLib.Componet
{
    /// <summary>
    /// RFID settings of an RFID element (the selections of the RFID dialog).
    /// </summary>
    [Serializable]
    public class ComRFID
    {
        /// <summary>
        /// Both SaveToXML and LoadFromXML use these names. If one is renamed, entries already
        /// written under the old name no longer match it.
        /// </summary>
        private const string entryEPCArea = "EPCArea";
        private const string entryUserArea = "UserArea";
        private const string entryTIDArea = "TIDArea";
        private const string entryAccessPassword = "AccessPassword";
        private const string entrykillPassword = "killPassword";
        private const string entryProtocolControl = "ProtocolControl";
        private const string entryNewPassword = "NewPassword";
        private const string entryOldPassword = "OldPassword";
        private const string entryNewkillPassword = "NewkillPassword";
        private const string entryCheNewkillPassword = "CheNewkillPassword";
        private const string entryCheProtocolControl = "CheProtocolControl";

        public int EPCArea { get; set; }
        public int UserArea { get; set; }
        public int TIDArea { get; set; }
        public int AccessPassword { get; set; }
        public int killPassword { get; set; }
        public int ProtocolControl { get; set; }
        public string NewPassword { get; set; }
        public string OldPassword { get; set; }
        public string NewkillPassword { get; set; }
        public bool CheNewkillPassword { get; set; }
        public bool CheProtocolControl { get; set; }

        /// <summary>
        /// A memberwise copy is enough here because every member is a value type or an immutable
        /// string. Changing the copy never changes the original.
        /// </summary>
        public ComRFID Clone()
        {
            return (ComRFID)MemberwiseClone();
        }

        public void SaveToXML(XmlElement node)
        {
            // Each property is written under its matching name from the constants above.
            XmlDocumentHelper.AddXmlElement(node, entryEPCArea, EPCArea);
            XmlDocumentHelper.AddXmlElement(node, entryUserArea, UserArea);
            XmlDocumentHelper.AddXmlElement(node, entryTIDArea, TIDArea);
            XmlDocumentHelper.AddXmlElement(node, entryAccessPassword, AccessPassword);
            XmlDocumentHelper.AddXmlElement(node, entrykillPassword, killPassword);
            XmlDocumentHelper.AddXmlElement(node, entryProtocolControl, ProtocolControl);
            XmlDocumentHelper.AddXmlElement(node, entryNewPassword, NewPassword);
            XmlDocumentHelper.AddXmlElement(node, entryOldPassword, OldPassword);
            XmlDocumentHelper.AddXmlElement(node, entryNewkillPassword, NewkillPassword);
            XmlDocumentHelper.AddXmlElement(node, entryCheNewkillPassword, CheNewkillPassword);
            XmlDocumentHelper.AddXmlElement(node, entryCheProtocolControl, CheProtocolControl);
        }

        public void LoadFromXML(XmlNode node)
        {
            // int.Parse throws on null, empty or non-numeric text. If one entry is bad, the load
            // stops there: the properties before it are already set and the ones after it keep
            // their old values.
            EPCArea = int.Parse(XmlDocumentHelper.ReadXmlElement(node, entryEPCArea));
            UserArea = int.Parse(XmlDocumentHelper.ReadXmlElement(node, entryUserArea));
            TIDArea = int.Parse(XmlDocumentHelper.ReadXmlElement(node, entryTIDArea));
            AccessPassword = int.Parse(XmlDocumentHelper.ReadXmlElement(node, entryAccessPassword));
            killPassword = int.Parse(XmlDocumentHelper.ReadXmlElement(node, entrykillPassword));
            ProtocolControl = int.Parse(XmlDocumentHelper.ReadXmlElement(node, entryProtocolControl));
            // The password strings are kept as read, with no parsing or checking.
            NewPassword = XmlDocumentHelper.ReadXmlElement(node, entryNewPassword);
            OldPassword = XmlDocumentHelper.ReadXmlElement(node, entryOldPassword);
            NewkillPassword = XmlDocumentHelper.ReadXmlElement(node, entryNewkillPassword);
            // Convert.ToBoolean(string) accepts "True" or "False" in any case and returns false
            // for null. Any other text throws FormatException.
            CheNewkillPassword = Convert.ToBoolean(XmlDocumentHelper.ReadXmlElement(node, entryCheNewkillPassword));
            CheProtocolControl = Convert.ToBoolean(XmlDocumentHelper.ReadXmlElement(node, entryCheProtocolControl));
        }
    }
}

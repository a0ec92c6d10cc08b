/*
 * Base for drawing components that save and load themselves as XML; each hook here does nothing
 * until overridden.
 */
using System.Xml;

namespace DrawToolLib
{
    public abstract class ComBase
    {
        protected virtual void FillDrawObjectFields(ComBase combase)
        {
        }

        public virtual void SaveToXML(XmlElement node)
        {

        }

        public virtual void LoadFromXML(XmlNode node)
        {

        }
    }
}

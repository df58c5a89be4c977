/*
 * Converts a toolbar's item collection to and from an XML string whose root radToolbar element
 * holds one child element per item, named after the item type.
 */
using System.Xml;
using System.Web.UI;

namespace Telerik.WebControls
{
	/// <summary>
	/// Helper class, incapsulating the serialization logic of the RadToolbar			
	/// </summary>
	internal class XMLSerializer
	{
		static internal void DeserializeFromString(string xmlString, RadToolbarItemCollection collection)
		{
			XmlDocument xmlDoc = new XmlDocument();
			// With no resolver, external resources referenced by the document are not fetched
			// while loading.
			xmlDoc.XmlResolver = null;
        	xmlDoc.LoadXml(xmlString);
			DeserializeFromXML(xmlDoc, collection);
		}

        static internal void DeserializeFromXML(XmlDocument xmlDoc, RadToolbarItemCollection collection)
        {
            RadToolbarItem item;
			// The path selects every element below radToolbar at any depth, in document order.
			foreach( System.Xml.XmlElement xmlEle in xmlDoc.SelectNodes("radToolbar//*"))
			{
				item = null;

				switch(xmlEle.Name)
				{
					// Separator and TemplateButton read nothing from XML, so only the two button
					// types are deserialized.
					case "Separator":
						item = new RadToolbarSeparator();
						break;
					case "ToggleButton":
						item = new RadToolbarToggleButton();
						item.DeserializeFromXml(xmlEle);
						break;
					case "Button":
						item = new RadToolbarButton();
						item.DeserializeFromXml(xmlEle);
						break;
					case "TemplateButton":
						item = new RadToolbarTemplateButton();
						break;
				}
				collection.Add(item);
			}
        }


		static internal string SerializeToXML(RadToolbarItemCollection collection)
		{
			XmlDocument xmlDoc = new XmlDocument();
			XmlElement root = xmlDoc.CreateElement("radToolbar");
			xmlDoc.AppendChild(root);

			foreach(RadToolbarItem item in collection)  
			{				
				XmlElement itemElement = item.SerializeToXML(xmlDoc);
				// Items that return null are left out of the output.
				if(itemElement !=null)
					root.AppendChild(itemElement);          
			}
			return xmlDoc.OuterXml;
		}

	}
}

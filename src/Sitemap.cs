/*
 * XmlSerializer maps these types to a sitemap: each Location in Urls becomes one url element whose
 * loc holds its Url.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace MiviRex
{
	// A sitemap in the sitemaps.org protocol: <urlset><url><loc>...</loc></url>...</urlset>.
	[XmlRoot("urlset", Namespace = "http://www.sitemaps.org/schemas/sitemap/0.9")]
	public class Sitemap
	{
		[XmlElement("url")]
		public List<Location> Urls = new List<Location>();
	}

	public class Location
	{
		[XmlElement("loc")]
		public string Url { get; set; }
	}
}

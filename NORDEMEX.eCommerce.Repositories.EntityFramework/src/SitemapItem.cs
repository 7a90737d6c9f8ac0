using System;
using NORDEMEX.eCommerce.Domain.Enums;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
	/// <summary>
	/// Class SitemapItem
	/// </summary>
	public class SitemapItem : ISitemapItem
	{
		#region Public Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="SitemapItem"/> class.
		/// </summary>
		/// <param name="url">The URL.</param>
		/// <param name="lastModified">The last modified.</param>
		/// <param name="changeFrequency">The change frequency.</param>
		/// <param name="priority">The priority.</param>
		public SitemapItem(string url, DateTime? lastModified = default(DateTime?), SitemapChangeFrequency? changeFrequency = default(SitemapChangeFrequency?), double? priority = default(double?))
		{
			// A null or empty url is rejected before any property is set. The other arguments are
			// optional and may stay null.
			Ensure.Argument.NotNullOrEmpty(url, "url");
		
			this.Url = url;
			this.LastModified = lastModified;
			this.ChangeFrequency = changeFrequency;
			// Priority is stored as given. The sitemap protocol range is 0.0 to 1.0, and nothing
			// here enforces it.
			this.Priority = priority;
		
		}

		#endregion
		
		#region Public Properties

		/// <summary>
		/// Gets the URL.
		/// </summary>
		/// <value>The URL.</value>
		public string Url { get; protected set; }

		/// <summary>
		/// Gets the last modified.
		/// </summary>
		/// <value>The last modified.</value>
		public DateTime? LastModified { get; protected set; }

		/// <summary>
		/// Gets the change frequency.
		/// </summary>
		/// <value>The change frequency.</value>
		public SitemapChangeFrequency? ChangeFrequency { get; protected set; }

		/// <summary>
		/// Gets the priority.
		/// </summary>
		/// <value>The priority.</value>
		public double? Priority { get; protected set; }

		#endregion
	}
}

using System;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework
{
	/// <summary>
	/// Argument guards, as SitemapItem calls them: Ensure.Argument.NotNullOrEmpty(value, "name").
	/// </summary>
	public static class Ensure
	{
		public static class Argument
		{
			public static void NotNullOrEmpty(string value, string paramName)
			{
				if (string.IsNullOrEmpty(value))
				{
					throw new ArgumentException("Value cannot be null or empty.", paramName);
				}
			}
		}
	}
}

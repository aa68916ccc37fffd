/*
 * Settings a BucketCache is built with. With CachingEnabled false every read goes straight to the
 * bucket's getDirect and nothing is kept.
 */
namespace Sollavo.Util.Cache
{
	public class CacheConfig
	{
		#region member variables
		private bool m_cachingEnabled = true;
		#endregion

		#region properties
		public bool CachingEnabled
		{
			get
			{
				return m_cachingEnabled;
			}
			set
			{
				m_cachingEnabled = value;
			}
		}
		#endregion
	}
}

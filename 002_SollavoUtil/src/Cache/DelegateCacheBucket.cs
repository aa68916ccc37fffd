/*
 * Holds one cached object for its bucket key: fillBucket calls the callback with Key and stores
 * the result, emptyBucket clears it, and getFromBucket returns the stored object.
 */
namespace Sollavo.Util.Cache
{
	public class DelegateCacheBucket : CacheBucket
	{
		private FillBucket m_fillBucket;

		private object m_cachedObject;

		public DelegateCacheBucket(object bucketKey,
			FillBucket fillBucketDelegate)
			: base(bucketKey)
		{
			m_fillBucket += fillBucketDelegate;
		}

		protected override void fillBucket()
		{
			m_cachedObject = getDirect(Key);
		}

		protected override void emptyBucket()
		{
			m_cachedObject = null;
		}

		/// <summary>
		/// The key argument is not used; the bucket holds a single object for its own Key.
		/// </summary>
		protected override object getFromBucket(object key)
		{
			return m_cachedObject;
		}

		protected override object getDirect(object key)
		{
			return m_fillBucket(key);
		}
	}
}

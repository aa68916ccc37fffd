/*
 * Job 9: DelegateBucketCache asks its fill delegate once per key, again after clear, and on every
 * read when caching is off.
 */
using Sollavo.Util.Cache;
using Xunit;

namespace SollavoTests
{
	public class CacheTests
	{
		/// <summary>
		/// xunit builds a new CacheTests object for each test, so this count starts at zero in
		/// every test.
		/// </summary>
		private int m_fills;

		private DelegateBucketCache makeCache(bool cachingEnabled)
		{
			CacheConfig config = new CacheConfig();
			config.CachingEnabled = cachingEnabled;
			// The result names its key, so the asserts can tell which key was filled.
			return new DelegateBucketCache(config, delegate(object key)
			{
				m_fills++;
				return "value of " + key;
			});
		}

		[Fact]
		public void KeyAskedTwiceFillsOnce()
		{
			DelegateBucketCache cache = makeCache(true);
			Assert.Equal("value of a", cache.get("a"));
			Assert.Equal("value of a", cache.get("a"));
			Assert.Equal(1, m_fills);
			Assert.Equal("value of b", cache.get("b"));
			Assert.Equal(2, m_fills);
		}

		[Fact]
		public void ClearMakesTheNextGetFillAgain()
		{
			DelegateBucketCache cache = makeCache(true);
			cache.get("a");
			// clear empties every bucket and marks it unfilled. The next get of "a" fills it
			// again: one fill before clear plus one after gives 2.
			cache.clear();
			Assert.Equal("value of a", cache.get("a"));
			Assert.Equal(2, m_fills);
		}

		[Fact]
		public void CachingOffFillsOnEveryGet()
		{
			// With caching off, get goes to the bucket's read, which asks the delegate each time.
			// Two gets give 2 fills.
			DelegateBucketCache cache = makeCache(false);
			cache.get("a");
			Assert.Equal("value of a", cache.get("a"));
			Assert.Equal(2, m_fills);
		}
	}
}

/*
 * Checks EntityKey, a key made of a type GUID and a numeric id. Keys built from the same pair must
 * compare equal through Equals, == and GetHashCode. ToString and TryParse must round-trip, text
 * that is not a key must be refused with an empty key, and keys must sort by type before id.
 */
using System;
using Jalnora.Udm.Framework;
using Xunit;

namespace Jalnora.Architecture.Tests
{
	public class EntityKeyTests
	{
		[Fact]
		public void KeysOfTheSameEntityAreEqualAndTheirTextReadsBack()
		{
			Guid type = Guid.NewGuid();
			EntityKey key = new EntityKey(type, 42);

			// Equals, ==, and the hash code are each checked separately, because a key can pass
			// one and fail another.
			Assert.Equal(key, new EntityKey(type, 42));
			Assert.True(key == new EntityKey(type, 42));
			Assert.NotEqual(key, new EntityKey(type, 43));
			Assert.Equal(key.GetHashCode(), new EntityKey(type, 42).GetHashCode());

			EntityKey parsed;
			// The text written by ToString must parse back to an equal key.
			Assert.True(EntityKey.TryParse(key.ToString(), out parsed));
			Assert.Equal(key, parsed);
		}

		/// <summary>
		/// Null, empty, free text, and a GUID followed by a part that is not a number must all be
		/// refused.
		/// </summary>
		[Theory]
		[InlineData(null)]
		[InlineData("")]
		[InlineData("not a key")]
		[InlineData("00000000-0000-0000-0000-000000000002-x")]
		public void TextThatIsNoKeyIsRefused(string text)
		{
			EntityKey key;
			Assert.False(EntityKey.TryParse(text, out key));
			// A refused parse still leaves the out key null or empty, so callers need not check it
			// for a partial value.
			Assert.True(EntityKey.IsNullOrEmpty(key));
		}

		[Fact]
		public void KeysOrderByTypeThenId()
		{
			Guid first = new Guid("00000000-0000-0000-0000-000000000001");
			Guid second = new Guid("00000000-0000-0000-0000-000000000002");

			// The type is compared first: the key with the lower type GUID sorts first even though
			// its id 9 is above 1. Only for the same type does id 2 sort after id 1.
			Assert.True(new EntityKey(first, 9).CompareTo(new EntityKey(second, 1)) < 0);
			Assert.True(new EntityKey(second, 2).CompareTo(new EntityKey(second, 1)) > 0);
		}
	}
}

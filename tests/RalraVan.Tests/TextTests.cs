/*
 * Tests StringUtils text helpers: cleaning, URL slugs, case-sensitive word search, compress and
 * uncompress, Base64 round trips, MD5 hex output and the SGUID encoding.
 */
using System;
using System.Text;
using RalraVan;
using Xunit;

public class TextTests
{
    [Fact]
    public void TextHelpers()
    {
        Assert.Equal("A B", StringUtils.CleanString("A & B"));
        // The expected slug trims the text, drops the punctuation and joins the words with a
        // hyphen, keeping their case.
        Assert.Equal("Red-Mug", StringUtils.CleanStringForURL("  Red Mug!  "));
        Assert.True(StringUtils.Search(new[] { "red", "mug" }, "a red mug"));
        // Search matches case exactly, so "Red" does not find "red".
        Assert.False(StringUtils.Search(new[] { "Red" }, "a red mug"));
        Assert.Equal("hello", StringUtils.Uncompress(StringUtils.Compress("hello")));
        Assert.Equal("aGVsbG8=", StringUtils.EncodeTo64("hello"));
        Assert.Equal("hello", StringUtils.DecodeFrom64("aGVsbG8="));
        Assert.Equal("90-01-50-98-3C-D2-4F-B0-D6-96-3F-7D-28-E1-7F-72", StringUtils.EncodeMD5("abc"));
    }

    [Fact]
    public void CompressLongerThanOneBuffer()
    {
        // The odd lead byte puts a two-byte character across the 2048-byte read boundary.
        string text = "a" + new string('é', 3000);
        // "é" takes two bytes in UTF-8, so the text is 1 + 3000 × 2 = 6001 bytes.
        Assert.True(Encoding.UTF8.GetByteCount(text) > 2048);
        Assert.Equal(text, StringUtils.Uncompress(StringUtils.Compress(text)));
    }

    [Fact]
    public void SGUIDRoundTrip()
    {
        // Base64 of this text is "fn5+Pz8/".
        string encoded = StringUtils.EncodeSGUID("~~~???");
        // The SGUID form swaps "+" for "-" and "/" for "_" in the Base64 text, and six input bytes
        // need no "=" padding.
        Assert.Equal("fn5-Pz8_", encoded);
        Assert.Equal("~~~???", StringUtils.DecodeSGUID(encoded));
    }
}

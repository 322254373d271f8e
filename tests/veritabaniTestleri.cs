using System;
using Xunit;
using static kafeHesap.Tests.ortak;

namespace kafeHesap.Tests
{
	public class veritabaniTestleri
	{
		[Fact]
		public void smsAyarlariOkunur()
		{
			sql("UPDATE smsayarlari SET bakiyehareketmesaj=@p0, bakiyehareketsms=@p1", "bakiye hareketiniz oluştu", true);
			Assert.Equal("bakiye hareketiniz oluştu", sqlDeger("SELECT bakiyehareketmesaj FROM smsayarlari"));
			sql("INSERT INTO gerceklesenler (id, tarih, bakiye) VALUES (@p0, @p1, @p2)", 1, new DateTime(2026, 1, 2, 10, 30, 0), 12.5);
			Assert.Equal(new DateTime(2026, 1, 2, 10, 30, 0), sqlDeger("SELECT tarih FROM gerceklesenler"));
		}
	}
}

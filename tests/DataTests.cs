/*
 * Checks the data side without opening any window: GetBetween's marker search, that RSA ciphertext
 * decrypts only under its own key container, that seller-profile JSON deserializes into
 * AvizinfoInternationalUser, and that AppSession.SetData replaces its lists and advances
 * LastUpdate.
 */
using System.Collections.Generic;
using System.Web.Script.Serialization;
using Xunit;

namespace Obsalin.Tests
{
    public class DataTests
    {
        [Fact]
        public void GetBetweenTakesTheTextFromTheFirstStartToTheNextEnd()
        {
            // The first "0" is at index 0 and the next "x" after it is at index 2, so only "8"
            // lies between them.
            Assert.Equal("8", StringHelper.GetBetween("08xxxxxxxxxx", "0", "x"));
            Assert.Equal("a", StringHelper.GetBetween("x0ax", "0", "x"));
            // A missing start, or no end after the start, gives the empty string.
            Assert.Equal("", StringHelper.GetBetween("8xxx", "0", "x"));
            Assert.Equal("", StringHelper.GetBetween("x0aa", "0", "x"));
        }

        [Fact]
        public void RsaDecryptsOnlyUnderTheKeyItEncryptedWith()
        {
            // The container is created on first use and persisted, so later runs reuse the same
            // key pair.
            var secret = "rahasia".EncryptRSA("AvizinfoInternational.Tests.A");
            Assert.Equal("rahasia", secret.DecryptRSA("AvizinfoInternational.Tests.A"));
            string wrong = null;
            // Decrypting under the other container may throw. Record.Exception absorbs that and
            // leaves wrong null, so the assert covers both a throw and a garbled result.
            Record.Exception(() => wrong = secret.DecryptRSA("AvizinfoInternational.Tests.B"));
            Assert.NotEqual("rahasia", wrong);
        }

        [Fact]
        public void SellerProfileJsonFillsTheUserData()
        {
            var json = "{\"data\":{\"id\":7,\"name\":\"Ani\",\"phone\":\"0812\",\"has_phone\":true,\"is_business\":true,"
                + "\"images\":[{\"url\":\"a.jpg\"},{\"url\":\"b.jpg\"}],\"showroom_address\":{\"city\":\"Riga\"},\"locations\":[{\"id\":1}]}}";
            var data = new JavaScriptSerializer().Deserialize<AvizinfoInternationalUser>(json).data;
            Assert.Equal(new object[] { 7, "Ani", "0812", true, true, 2 }, new object[] { data.id, data.name, data.phone, data.has_phone, data.is_business, data.images.Length });
            Assert.NotNull(data.showroom_address);
            Assert.NotNull(data.locations);
        }

        [Fact]
        public void SetDataSwapsInTheListsAndMovesLastUpdateOn()
        {
            var session = new AppSession("AvizinfoInternational", "Avizinfo International", new AppSettings());
            var before = session.LastUpdate;
            // The pause lets the clock move past before, so a strictly later LastUpdate shows that
            // SetData set it.
            System.Threading.Thread.Sleep(20);
            var results = new List<Lead> { new Lead() };
            var logs = new List<Log>();
            session.SetData(results, logs);
            Assert.Same(results, session.Results);
            Assert.Same(logs, session.Logs);
            Assert.True(session.LastUpdate > before);
        }
    }
}

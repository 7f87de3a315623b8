/*
 * Deserializes server replies with Newtonsoft.Json into Result types and checks that the
 * errorCode/errorMsg keys and the code/message keys both fill Code and Msg, and that IsSuccess and
 * IsFailed follow the code, even for a null result. It also checks that a PeriodInfo parsed from a
 * customer's periods list compares by its period value, still works as a HashSet key after Tag
 * changes, and leaves Tag out of its JSON.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using SelnoDex.Core.Entities;
using SelnoDex.Core.Extensions;
using Xunit;

namespace SelnoDex.Tests.Core
{
    // Every reply of the server lands in Result; customers carry their periods.
    public class EntitiesTests
    {
        [Fact]
        public void ResultTakesBothKeySpellingsAndTheErrorEnvelope()
        {
            var camel = JsonConvert.DeserializeObject<Result<UserInfo>>("{\"data\":{\"uid\":7,\"token\":\"t\",\"companyId\":\"2001\"},\"errorCode\":0,\"errorMsg\":\"\"}");
            // The numeric errorCode 0 comes back as the string "0" in Code, so both spellings
            // compare the same way.
            Assert.Equal("0", camel.Code);
            Assert.Equal("", camel.Msg);
            Assert.Equal(7, camel.Data.UId);
            Assert.Equal("2001", camel.Data.CompanyId);
            Assert.True(camel.IsSuccess());

            var plain = JsonConvert.DeserializeObject<Result>("{\"data\":\"create_directory\",\"code\":\"0\",\"message\":\"ok\"}");
            Assert.Equal("0", plain.Code);
            Assert.Equal("ok", plain.Msg);
            Assert.True(plain.Data.Equals("create_directory"));

            // The helpers' own error envelope, as when the server can't be reached.
            var failed = JsonConvert.DeserializeObject<Result<Dictionary<string, string>>>("{\"data\":null,\"errorCode\":-99,\"errorMsg\":\"无法连接到远程服务器\"}");
            Assert.Equal("-99", failed.Code);
            Assert.Equal("无法连接到远程服务器", failed.Msg);
            Assert.True(failed.IsFailed());
            // IsFailed is called here on a null reference without throwing, so a missing reply
            // counts as failed.
            Assert.True(((Result<UserInfo>)null).IsFailed());
            Assert.Null(new Result().Code);
        }

        [Fact]
        public void PeriodsParseFromCustomerListAndCompareByValue()
        {
            var customer = JsonConvert.DeserializeObject<CustomerInfo>("{\"id\":\"101\",\"currentYear\":2024,\"periods\":[{\"period\":\"202403\"},{\"period\":\"202402\"}]}");
            PeriodInfo current = customer.Periods[0];
            Assert.Equal("202403", current.ToString());
            Assert.Equal(new PeriodInfo("202403"), current);
            Assert.NotEqual(new PeriodInfo("202402"), current);
            Assert.False(current.Equals(null));
            current.Tag = "5";
            // Tag is set before the lookup, so finding the entry shows that Tag plays no part in
            // equality or hashing.
            Assert.Contains(new PeriodInfo("202403"), new HashSet<PeriodInfo>(customer.Periods));
            Assert.DoesNotContain("Tag", JsonConvert.SerializeObject(current));
        }
    }
}

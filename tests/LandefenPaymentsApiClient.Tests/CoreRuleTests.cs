/*
 * Checks client rules that hold without a live service: the HMAC request signature from
 * AuthenticationUtil, in-order enumeration of lists built with Add, masking of sensitive values in
 * the request text carried by a failure, and how LandefenApiException gets its HTTP code and
 * response codes. No call here reaches a server. Calls that would send point at port 1 on the
 * loopback address or have no base URL. The class is not in the "PaymentsServer" collection, so it
 * uses only the static members of PaymentsServerFixture.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using Landefen.PaymentsApi.Client.Enums;
using Landefen.PaymentsApi.Client.Exceptions;
using Landefen.PaymentsApi.Client.Model.CustomerAccountModels;
using Landefen.PaymentsApi.Client.Model.CustomerModels;
using Landefen.PaymentsApi.Client.Model.FundingAccountModels;
using Landefen.PaymentsApi.Client.Model.PaymentModels;
using Landefen.PaymentsApi.Client.Swagger;
using Landefen.PaymentsApi.Client.Util;
using RestSharp;
using Xunit;

namespace LandefenPaymentsApiClient.Tests
{
    /// <summary>
    /// The rules every operation rests on: the request signature, masking, and how failures are reported.
    /// </summary>
    public class CoreRuleTests
    {
        [Fact]
        public void SignatureIsHmacOfTheCanonicalRequestText()
        {
            // Key "a" appears twice with its values in reverse order, and the keys are out of
            // order, so the expected text below checks sorting by key and then by value: b=2, a=9,
            // a=1 become a=1&a=9&b=2.
            var query = new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>("b", "2"),
                new KeyValuePair<string, string>("a", "9"),
                new KeyValuePair<string, string>("a", "1")
            };
            // Only the channel header shows up in the expected canonical text, so Accept must be
            // left out of the signature.
            var headers = new Dictionary<string, string> { { "channel", "web" }, { "Accept", "text/plain" } };
            string body = "{\"amount\":\"10.00\"}";

            // The path keeps its {ID_CUSTOMER} template, which is filled from the path-parameter
            // dictionary (42). The form-parameter list is empty, so it adds nothing.
            string signature = AuthenticationUtil.ComputeHMACSHA256Hash("/customers/{ID_CUSTOMER}/payments", Method.POST, query,
                new Dictionary<string, string> { { "ID_CUSTOMER", "42" } }, headers, new List<KeyValuePair<string, string>>(), body, "secret");

            // The fields are joined by colons in this order: method, full path with the
            // /payments/v1 prefix and 42 filled in, sorted query, the channel header, then the raw
            // body.
            string canonical = "POST:/payments/v1/customers/42/payments:a=1&a=9&b=2:channel=web:{\"amount\":\"10.00\"}";
            // The key is the ASCII bytes of "secret", and the HMAC-SHA256 digest of the canonical
            // text is Base64-encoded before the compare.
            using (var hmac = new HMACSHA256(Encoding.ASCII.GetBytes("secret")))
            {
                Assert.Equal(Convert.ToBase64String(hmac.ComputeHash(Encoding.ASCII.GetBytes(canonical))), signature);
            }

            // Bodies that differ only in a non-ASCII character must not share a signature.
            var none = new Dictionary<string, string>();
            var noForm = new List<KeyValuePair<string, string>>();
            // Encoding.ASCII turns each non-ASCII character into '?', so both bodies would become
            // Zo? if encoded that way. The signing has to keep them apart.
            Assert.NotEqual(
                AuthenticationUtil.ComputeHMACSHA256Hash("/customers", Method.POST, query, none, headers, noForm, "{\"first_name\":\"Zoë\"}", "secret"),
                AuthenticationUtil.ComputeHMACSHA256Hash("/customers", Method.POST, query, none, headers, noForm, "{\"first_name\":\"Zoè\"}", "secret"));
        }

        /// <summary>
        /// Add returns the list itself, so calls chain. A foreach over the result must yield the
        /// added items in insertion order and then stop. Both Customers and Payments are checked.
        /// </summary>
        [Fact]
        public void ListsBuiltWithAddEnumerateToTheirEnd()
        {
            var customers = new List<string>();
            foreach (Customer customer in new Customers().Add(new Customer("1")).Add(new Customer("2")))
            {
                customers.Add(customer.GetId());
            }
            Assert.Equal(new[] { "1", "2" }, customers);

            var payments = new List<string>();
            foreach (Payment payment in new Payments().Add(new Payment("3")))
            {
                payments.Add(payment.GetId());
            }
            Assert.Equal(new[] { "3" }, payments);
        }

        [Fact]
        public void ValidationFailuresMaskCvvSsnAndAccountNumber()
        {
            // The Create call is expected to throw, and the exception keeps a copy of the request
            // text with sensitive values masked. The port-1 address means no listener would answer
            // even if the request were sent.
            var payment = Assert.Throws<LandefenApiException>(() => new Payment()
                .WithDetails(PaymentAmountType.CURRENT_BALANCE, "10.00", null, null, "123")
                .FromAccount(new FundingAccount("5").WithDetails("Ada", null, "987654321"))
                .ForClient(PaymentsServerFixture.ClientKey).CreatedBy(PaymentsServerFixture.Requestor, RequestorType.SYSTEM)
                .VideChannel(PaymentsServerFixture.Channel)
                .Create(PaymentsServerFixture.NewContext(), InvocationMode.TEST, "http://127.0.0.1:1/payments/v1"));
            // The three-digit value in the payment details is masked in full, one asterisk per
            // digit.
            Assert.Contains("\"card_cvv_number\":\"***\"", payment.GetMaskedClientRequest());
            // The nine-digit funding account number keeps its last four digits, and the first five
            // become asterisks: 987654321 becomes *****4321.
            Assert.Contains("\"account_number\":\"*****4321\"", payment.GetMaskedClientRequest());

            // The empty last name makes customer creation fail, which gives a masked request that
            // includes the SSN.
            var customer = Assert.Throws<LandefenApiException>(() => new Customer()
                .WithDetails("Ada", "", null, null, "123456789")
                .WithAccounts(new CustomerAccounts().Add(new CustomerAccount().WithDetails("Ada", null, "ACCT1234")))
                .ForClient(PaymentsServerFixture.ClientKey).CreatedBy(PaymentsServerFixture.Requestor, RequestorType.SYSTEM)
                .VideChannel(PaymentsServerFixture.Channel)
                .Create(PaymentsServerFixture.NewContext(), InvocationMode.TEST, "http://127.0.0.1:1/payments/v1"));
            Assert.Contains("\"ssn\":\"*****6789\"", customer.GetMaskedClientRequest());
            // The raw SSN must not appear anywhere in the masked text, not just in its own field.
            Assert.DoesNotContain("123456789", customer.GetMaskedClientRequest());
        }

        [Fact]
        public void FailureThatIsNoServiceErrorReportsHttp500()
        {
            // TEST mode without an end point leaves the base URL unset, so the call fails before
            // anything is sent.
            var e = Assert.Throws<LandefenApiException>(() => new Customer("1")
                .ForClient(PaymentsServerFixture.ClientKey).RetrievedBy(PaymentsServerFixture.Requestor, RequestorType.SYSTEM)
                .VideChannel(PaymentsServerFixture.Channel)
                .Get(PaymentsServerFixture.NewContext(), InvocationMode.TEST));
            // A failure that did not come from a service reply is still reported with HTTP code
            // 500.
            Assert.Equal(500, e.GetHttpResponseCode());
        }

        [Fact]
        public void ResponseCodesPairWithTextsOnlyWhenTheCountsMatch()
        {
            // The response_codes header is split on commas and response_text on '|', so a text may
            // contain commas. Codes pair with texts by position: 5001 with "first, with comma" and
            // 5002 with "second".
            var paired = LandefenApiException.ConstructFromHttpResponse(new ApiException(409, "conflict", null,
                new Dictionary<string, string> { { "response_codes", "5001,5002" }, { "response_text", "first, with comma|second" } }));
            // The HTTP code comes straight from the ApiException.
            Assert.Equal(409, paired.GetHttpResponseCode());
            Assert.Equal(2, paired.GetResponseCodes().Count);
            Assert.Equal("5002", paired.GetResponseCodes()[1].GetCode());
            Assert.Equal("first, with comma", paired.GetResponseCodes()[0].GetText());

            // Two codes but only one text means the counts differ, so no codes are kept at all,
            // not a partial pairing.
            var unpaired = LandefenApiException.ConstructFromHttpResponse(new ApiException(404, "not found", null,
                new Dictionary<string, string> { { "response_codes", "5001,5002" }, { "response_text", "only one" } }));
            Assert.Empty(unpaired.GetResponseCodes());
        }
    }
}

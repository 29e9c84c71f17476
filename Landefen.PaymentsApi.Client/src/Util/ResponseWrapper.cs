/*
 * Converts the Swagger-generated models returned by the payments API into the client's own domain
 * objects, and turns the error bodies of failed calls into Error lists. Each public
 * Wrap...Response entry point takes the originating request and an ApiResponse, unwraps Data and
 * hands it to a matching single-object mapper. It then attaches an InvocationContext built from
 * the response headers plus the secret carried on the request. List responses also copy paging
 * fields, derive a query id from the URL, and copy path data, invocation mode and endpoint from
 * the request. Each mapper returns null for null input, and string-coded fields become nullable
 * enums only when non-empty.
 */
using System.Collections.Generic;
using Landefen.PaymentsApi.Client.Model.ErrorModels;
using Newtonsoft.Json;
using Landefen.PaymentsApi.Client.Model.CustomerModels;
using System;
using Landefen.PaymentsApi.Client.Swagger;
using Landefen.PaymentsApi.Client.Model.CustomerAccountModels;
using Landefen.PaymentsApi.Client.Model.FundingAccountModels;
using Landefen.PaymentsApi.Client.Model.PaymentModels;
using Landefen.PaymentsApi.Client.Model.PaymentSetupModels;
using Landefen.PaymentsApi.Client.Enums;
using Landefen.PaymentsApi.Client.Model.RefundModels;
using Landefen.PaymentsApi.Client.Model.BaseModel;
using Landefen.PaymentsApi.Client.Model.FeePaymentModels;

namespace Landefen.PaymentsApi.Client.Util
{
    /// <summary>
    /// Stateless holder of static mapping methods; nothing is kept between calls, so each method
    /// depends only on its arguments. Mappers for nested objects (addresses, fees, schedules,
    /// snapshots) are reused by the top-level ones, so changing one changes every object that
    /// embeds it.
    /// </summary>
    internal class ResponseWrapper
    {
        /// <summary>
        /// Builds the error list for a failed call from the JSON body of an ApiException. The
        /// result is never null: a null exception, a null ErrorContent, or a body that deserializes
        /// to null all yield an empty list, so callers can test Count instead of checking for null.
        /// </summary>
        public static List<Error> WrapErrors(ApiException apiException)
        {
            List<Error> errors = new List<Error>();
            if (apiException != null)
            {
                if (apiException.ErrorContent != null)
                {
                    // Parses the raw error body with Newtonsoft.Json into the Swagger
                    // ErrorResponse shape; any exception thrown while parsing is not caught here
                    // and reaches the caller.
                    Swagger.Model.ErrorResponse error = JsonConvert.DeserializeObject<Swagger.Model.ErrorResponse>(apiException.ErrorContent);
                    if (error != null)
                    {
                        foreach (Swagger.Model.Error err in error.Errors)
                        {
                            // Each Swagger error becomes a client Error with the same code,
                            // message and field, kept in the order the server listed them.
                            errors.Add(new Error(err.Code, err.Message, err.Field));
                        }
                    }
                }
            }
            return errors;
        }

        /// <summary>
        /// Reads call metadata from response headers into an InvocationContext. A null headers
        /// dictionary returns null rather than an empty context. Each header is looked up by its
        /// exact key; an absent key leaves the matching setter uncalled, while a present key always
        /// calls it, even with an empty value.
        /// </summary>
        public static InvocationContext WrapInvocationContext(IDictionary<string, string> headers, Base req)
        {
            InvocationContext invocationContext = null;
            if (headers != null)
            {
                string requestKey = null;
                // The idempotency key is taken from the response headers, not from the request,
                // and goes to the constructor together with the secret and attributes.
                if (headers.ContainsKey("idempotent_request_key"))
                {
                    requestKey = headers["idempotent_request_key"];
                }
                Attributes attributes = null;
                // This header holds a semicolon-separated list of key=value pairs; GetAttributes
                // splits it and returns null when the value is empty.
                if (headers.ContainsKey("X-OPAY-Headers"))
                {
                    attributes = GetAttributes(headers["X-OPAY-Headers"]);
                }
                string secret = null;
                // The secret never comes from the response: it is copied from the request's own
                // context, so a null request or a request without a context leaves it null.
                if (req != null)
                {
                    if (req.GetInvocationContext() != null)
                    {
                        secret = req.GetInvocationContext().GetSecret();
                    }
                }
                // The context is created only once secret, request key and attributes are known,
                // because the constructor takes all three; the remaining headers are applied
                // through setters afterwards.
                invocationContext = new InvocationContext(secret, requestKey, attributes);
                if (headers.ContainsKey("channel"))
                {
                    invocationContext.SetChannel(headers["channel"]);
                }

                if (headers.ContainsKey("client_key"))
                {
                    invocationContext.SetClientKey(headers["client_key"]);
                }

                // A present but empty product header explicitly stores null; only a non-empty
                // value is passed to EnumUtil for conversion.
                if (headers.ContainsKey("product"))
                {
                    string _product = headers["product"];
                    Nullable<Product> product = null;
                    if (!ValidationUtil.IsEmpty(_product))
                    {
                        product = EnumUtil.GetEnumFromValue<Product>(_product);
                    }
                    invocationContext.SetProduct(product);
                }

                if (headers.ContainsKey("timestamp"))
                {
                    invocationContext.SetTimeStamp(headers["timestamp"]);
                }

                if (headers.ContainsKey("requestor"))
                {
                    invocationContext.SetRequestor(headers["requestor"]);
                }

                // Same pattern as product: an empty requestor_type header stores null, and a
                // non-empty one is converted to the RequestorType enum.
                if (headers.ContainsKey("requestor_type"))
                {
                    string _requestorType = headers["requestor_type"];
                    Nullable<RequestorType> requestorType = null;
                    if (!ValidationUtil.IsEmpty(_requestorType))
                    {
                        requestorType = EnumUtil.GetEnumFromValue<RequestorType>(_requestorType);
                    }
                    invocationContext.SetRequestorType(requestorType);
                }

                if (headers.ContainsKey("request_uuid"))
                {
                    invocationContext.SetRequestUUID(headers["request_uuid"]);
                }

                // Response codes and response text are stored as the raw header strings, without
                // any parsing.
                if (headers.ContainsKey("response_codes"))
                {
                    invocationContext.SetResponseCodes(headers["response_codes"]);
                }

                if (headers.ContainsKey("response_text"))
                {
                    invocationContext.SetResponseText(headers["response_text"]);
                }
            }
            return invocationContext;
        }

        /// <summary>
        /// Copies the seven address parts field by field; a null Swagger address gives a null
        /// client address, which the WithAddress builders receive as is.
        /// </summary>
        public static Address WrapAddress(Swagger.Model.Address address)
        {
            Address rAddress = null;
            if(address != null)
            rAddress = new Address(address.AddressLine1, address.AddressLine2, address.AddressCity,
                address.AddressState, address.AddressCountry, address.AddressZip1, address.AddressZip2);

            return rAddress;
        }

        /// <summary>
        /// Maps one customer and attaches the header context; a null response or null Data returns
        /// null and no context is built. Unlike the list wrappers, this path accepts a null
        /// request, since only WrapInvocationContext reads it.
        /// </summary>
        public static Customer WrapCustomerResponse(Base req, ApiResponse<Swagger.Model.CustomerResponse> response)
        {
            Customer customer = null;
            if (response != null)
            {
                Swagger.Model.CustomerResponse cusResp = response.Data;
                if (cusResp != null)
                {
                    customer = WrapCustomer(cusResp);
                    // The context is attached here because WrapCustomer has no access to headers
                    // or request; objects nested inside the customer get no context of their own.
                    customer.SetInvocationContext(WrapInvocationContext(response.Headers, req));
                }
            }
            return customer;
        }

        /// <summary>
        /// Maps a page of customers. Whenever Data is present the result gets a list, empty rather
        /// than null when the server sent no items, plus the URL and paging fields copied verbatim.
        /// The request must not be null here, because its path data, invocation mode and endpoint
        /// are read directly.
        /// </summary>
        public static Customers WrapCustomersResponse(Base req, ApiResponse<Swagger.Model.CustomersResponse> response)
        {
            Customers customers = null;
            if (response != null)
            {
                Swagger.Model.CustomersResponse cusResp = response.Data;
                if (cusResp != null)
                {
                    List<Customer> custList = new List<Customer>();
                    if (cusResp.List != null && cusResp.List.Count > 0)
                    {
                        foreach (Swagger.Model.CustomerResponse cResp in cusResp.List)
                        {
                            custList.Add(WrapCustomer(cResp));
                        }
                    }
                    customers = new Customers();
                    customers.SetList(custList);
                    customers.SetUrl(cusResp.Url);
                    customers.SetFromIndex(cusResp.FromIndex);
                    customers.SetToIndex(cusResp.ToIndex);
                    customers.SetTotalResultsCount(cusResp.TotalResultsCount);
                    customers.SetHasMoreResults(cusResp.HasMoreResults);
                    // The query id is everything after the first '=' in the URL: for a URL ending
                    // in '?query_id=abc' it is 'abc'. If the URL has no '=', IndexOf returns -1,
                    // the start index becomes 0, and the whole URL is stored.
                    if (!ValidationUtil.IsEmpty(cusResp.Url))
                    {
                        customers.SetQueryId(cusResp.Url.Substring(cusResp.Url.IndexOf("=") + 1));
                    }
                    // SetInvocationContext must run before WithContext, because WithContext is
                    // handed the context read back through GetInvocationContext; swapping the
                    // lines would pass the earlier value instead.
                    customers.SetInvocationContext(WrapInvocationContext(response.Headers, req));
                    customers.SetPathParamData(req.GetPathParamData());
                    customers.WithContext(customers.GetInvocationContext(), req.GetInvocationMode(), req.GetApiEndPoint());
                }
            }
            return customers;
        }

        /// <summary>
        /// Maps the full customer model. Status and gender strings are converted to enums only when
        /// non-empty, otherwise they stay null. Customer accounts are mapped with their items
        /// through WrapCustomerAccounts, whereas funding accounts, payments and payment setups are
        /// represented only by a collection object holding the server's URL, with no items.
        /// </summary>
        public static Customer WrapCustomer(Swagger.Model.CustomerResponse cusResp)
        {
            Customer customer = null;
            if (cusResp != null)
            {
                Nullable<Gender> gender = null;
                Nullable<CustomerStatus> status = null;
                if (!ValidationUtil.IsEmpty(cusResp.Status))
                {
                    status = EnumUtil.GetEnumFromValue<CustomerStatus>(cusResp.Status);
                }
                if (!ValidationUtil.IsEmpty(cusResp.Gender))
                {
                    gender = EnumUtil.GetEnumFromValue<Gender>(cusResp.Gender);
                }
                // The builder chain sets id, reference, locale, personal details, contact info,
                // address, custom fields, status and accounts; WrapAddress and
                // WrapCustomerAccounts yield null for parts the server omitted.
                customer = new Customer(cusResp.Id).WithReference(cusResp.CustomerReference).WithLocale(cusResp.Locale)
                           .WithDetails(cusResp.FirstName, cusResp.LastName, cusResp.MiddleName, cusResp.DateOfBirth,
                           cusResp.Ssn, gender).WithContactInfo(cusResp.Email, cusResp.HomePhone, cusResp.WorkPhone, cusResp.MobilePhone)
                           .WithAddress(WrapAddress(cusResp.Address)).WithCustomFields(cusResp.CustomFields).WithStatus(status)
                           .WithAccounts(WrapCustomerAccounts(cusResp));
                customer.SetUrl(cusResp.Url);
                // Each nested collection object is created only when the server sent it; otherwise
                // the customer's setter for it is not called.
                if (cusResp.FundingAccounts != null)
                {
                    FundingAccounts fundingAccounts = new FundingAccounts();
                    fundingAccounts.SetUrl(cusResp.FundingAccounts.Url);
                    customer.SetFundingAccounts(fundingAccounts);
                }
                if (cusResp.Payments != null)
                {
                    Payments payments = new Payments();
                    payments.SetUrl(cusResp.Payments.Url);
                    customer.SetPayments(payments);
                }
                if (cusResp.PaymentSetups != null)
                {
                    PaymentSetups paymentSetups = new PaymentSetups();
                    paymentSetups.SetUrl(cusResp.PaymentSetups.Url);
                    customer.SetPaymentSetups(paymentSetups);
                }
            }
            return customer;
        }

        /// <summary>
        /// Maps a page of customer accounts with the same steps as WrapCustomersResponse: list
        /// (possibly empty), URL, paging fields, query id after the first '=', header context, then
        /// the request's path data, mode and endpoint. The request must be non-null.
        /// </summary>
        public static CustomerAccounts WrapCustomerAccountsResponse(Base req, ApiResponse<Swagger.Model.CustomerAccountsResponse> response)
        {
            CustomerAccounts customerAccounts = null;
            if (response != null)
            {
                Swagger.Model.CustomerAccountsResponse cusAcctResp = response.Data;
                if (cusAcctResp != null)
                {
                    List<CustomerAccount> custAcctList = new List<CustomerAccount>();
                    if (cusAcctResp.List != null && cusAcctResp.List.Count > 0)
                    {
                        foreach (Swagger.Model.CustomerAccountResponse cAcctResp in cusAcctResp.List)
                        {
                            custAcctList.Add(WrapCustomerAccount(cAcctResp));
                        }
                    }
                    customerAccounts = new CustomerAccounts();
                    customerAccounts.SetList(custAcctList);
                    customerAccounts.SetUrl(cusAcctResp.Url);
                    customerAccounts.SetFromIndex(cusAcctResp.FromIndex);
                    customerAccounts.SetToIndex(cusAcctResp.ToIndex);
                    customerAccounts.SetTotalResultsCount(cusAcctResp.TotalResultsCount);
                    customerAccounts.SetHasMoreResults(cusAcctResp.HasMoreResults);
                    if (!ValidationUtil.IsEmpty(cusAcctResp.Url))
                    {
                        customerAccounts.SetQueryId(cusAcctResp.Url.Substring(cusAcctResp.Url.IndexOf("=") + 1));
                    }
                    customerAccounts.SetInvocationContext(WrapInvocationContext(response.Headers, req));
                    customerAccounts.SetPathParamData(req.GetPathParamData());
                    customerAccounts.WithContext(customerAccounts.GetInvocationContext(),
                                                        req.GetInvocationMode(), req.GetApiEndPoint());
                }
            }
            return customerAccounts;
        }

        /// <summary>
        /// Maps a page of funding accounts, each item through WrapFundingAccount, following the
        /// same list pattern as customers; the request must be non-null.
        /// </summary>
        public static FundingAccounts WrapFundingAccountsResponse(Base req, ApiResponse<Swagger.Model.FundingAccountsResponse> response)
        {
            FundingAccounts fundingAccounts = null;
            if (response != null)
            {
                Swagger.Model.FundingAccountsResponse fundAcctResp = response.Data;
                if (fundAcctResp != null)
                {
                    List<FundingAccount> fundAcctList = new List<FundingAccount>();
                    if (fundAcctResp.List != null && fundAcctResp.List.Count > 0)
                    {
                        foreach (Swagger.Model.FundingAccountResponse fAcctResp in fundAcctResp.List)
                        {
                            fundAcctList.Add(WrapFundingAccount(fAcctResp));
                        }
                    }
                    fundingAccounts = new FundingAccounts();
                    fundingAccounts.SetList(fundAcctList);
                    fundingAccounts.SetUrl(fundAcctResp.Url);
                    fundingAccounts.SetFromIndex(fundAcctResp.FromIndex);
                    fundingAccounts.SetToIndex(fundAcctResp.ToIndex);
                    fundingAccounts.SetTotalResultsCount(fundAcctResp.TotalResultsCount);
                    fundingAccounts.SetHasMoreResults(fundAcctResp.HasMoreResults);
                    if (!ValidationUtil.IsEmpty(fundAcctResp.Url))
                    {
                        // For a URL such as 'a?b=1&c=2' the query id becomes '1&c=2', since only
                        // the first '=' is used and the remainder is not split further.
                        fundingAccounts.SetQueryId(fundAcctResp.Url.Substring(fundAcctResp.Url.IndexOf("=") + 1));
                    }
                    fundingAccounts.SetInvocationContext(WrapInvocationContext(response.Headers, req));
                    fundingAccounts.SetPathParamData(req.GetPathParamData());
                    fundingAccounts.WithContext(fundingAccounts.GetInvocationContext(),
                                                        req.GetInvocationMode(), req.GetApiEndPoint());
                }
            }
            return fundingAccounts;
        }

        /// <summary>
        /// Maps a page of payments; each item goes through WrapPayment, so items carry only
        /// snapshot versions of their funding account, customer account and customer.
        /// </summary>
        public static Payments WrapPaymentsResponse(Base req, ApiResponse<Swagger.Model.PaymentsResponse> response)
        {
            Payments payments = null;
            if (response != null)
            {
                Swagger.Model.PaymentsResponse paymentResp = response.Data;
                if (paymentResp != null)
                {
                    List<Payment> paymentList = new List<Payment>();
                    if (paymentResp.List != null && paymentResp.List.Count > 0)
                    {
                        foreach (Swagger.Model.PaymentResponse pResp in paymentResp.List)
                        {
                            paymentList.Add(WrapPayment(pResp));
                        }
                    }
                    payments = new Payments();
                    payments.SetList(paymentList);
                    payments.SetUrl(paymentResp.Url);
                    payments.SetFromIndex(paymentResp.FromIndex);
                    payments.SetToIndex(paymentResp.ToIndex);
                    payments.SetTotalResultsCount(paymentResp.TotalResultsCount);
                    payments.SetHasMoreResults(paymentResp.HasMoreResults);
                    if (!ValidationUtil.IsEmpty(paymentResp.Url))
                    {
                        payments.SetQueryId(paymentResp.Url.Substring(paymentResp.Url.IndexOf("=") + 1));
                    }
                    payments.SetInvocationContext(WrapInvocationContext(response.Headers, req));
                    payments.SetPathParamData(req.GetPathParamData());
                    payments.WithContext(payments.GetInvocationContext(),
                                                        req.GetInvocationMode(), req.GetApiEndPoint());
                }
            }
            return payments;
        }

        /// <summary>
        /// Maps a page of payment setups through WrapPaymentSetup, with the same paging, query id
        /// and context steps as the other list wrappers; the request must be non-null.
        /// </summary>
        public static PaymentSetups WrapPaymentSetupsResponse(Base req, ApiResponse<Swagger.Model.PaymentSetupsResponse> response)
        {
            PaymentSetups paymentSetups = null;
            if (response != null)
            {
                Swagger.Model.PaymentSetupsResponse paymentSetupsResp = response.Data;
                if (paymentSetupsResp != null)
                {
                    List<PaymentSetup> paymentSetupList = new List<PaymentSetup>();
                    if (paymentSetupsResp.List != null && paymentSetupsResp.List.Count > 0)
                    {
                        foreach (Swagger.Model.PaymentSetupResponse pResp in paymentSetupsResp.List)
                        {
                            paymentSetupList.Add(WrapPaymentSetup(pResp));
                        }
                    }
                    paymentSetups = new PaymentSetups();
                    paymentSetups.SetList(paymentSetupList);
                    paymentSetups.SetUrl(paymentSetupsResp.Url);
                    paymentSetups.SetFromIndex(paymentSetupsResp.FromIndex);
                    paymentSetups.SetToIndex(paymentSetupsResp.ToIndex);
                    paymentSetups.SetTotalResultsCount(paymentSetupsResp.TotalResultsCount);
                    paymentSetups.SetHasMoreResults(paymentSetupsResp.HasMoreResults);
                    if (!ValidationUtil.IsEmpty(paymentSetupsResp.Url))
                    {
                        paymentSetups.SetQueryId(paymentSetupsResp.Url.Substring(paymentSetupsResp.Url.IndexOf("=") + 1));
                    }
                    paymentSetups.SetInvocationContext(WrapInvocationContext(response.Headers, req));
                    paymentSetups.SetPathParamData(req.GetPathParamData());
                    paymentSetups.WithContext(paymentSetups.GetInvocationContext(),
                                                   req.GetInvocationMode(), req.GetApiEndPoint());
                }
            }
            return paymentSetups;
        }

        /// <summary>
        /// Builds the customer-account collection embedded in a customer. The argument itself is
        /// not null-checked, so callers must pass a non-null response, as WrapCustomer does. A
        /// collection is created whenever CustomerAccounts is present and gets its URL; SetList is
        /// called only for a non-empty list, so an empty one leaves the list at whatever
        /// CustomerAccounts starts with. No paging fields or context are set here.
        /// </summary>
        public static CustomerAccounts WrapCustomerAccounts(Swagger.Model.CustomerResponse custResp)
        {
            CustomerAccounts customerAccounts = null;
            if (custResp.CustomerAccounts != null)
            {
                customerAccounts = new CustomerAccounts();
                customerAccounts.SetUrl(custResp.CustomerAccounts.Url);
                if (custResp.CustomerAccounts.List != null && custResp.CustomerAccounts.List.Count > 0)
                {
                    List<CustomerAccount> accountList = new List<CustomerAccount>();
                    foreach (Swagger.Model.CustomerAccountResponse custAcct in custResp.CustomerAccounts.List)
                    {
                        accountList.Add(WrapCustomerAccount(custAcct));
                    }
                    customerAccounts.SetList(accountList);
                }
            }
            return customerAccounts;
        }

        /// <summary>
        /// Maps a full customer account, including balances, due amounts and dates, address and
        /// custom fields. The status string becomes a CustomerAccountStatus only when non-empty;
        /// the URL is set outside the builder chain.
        /// </summary>
        public static CustomerAccount WrapCustomerAccount(Swagger.Model.CustomerAccountResponse custAcctResp)
        {
            CustomerAccount account = null;
            if (custAcctResp != null)
            {
                Nullable<CustomerAccountStatus> status = null;
                if (!ValidationUtil.IsEmpty(custAcctResp.Status))
                {
                    status = EnumUtil.GetEnumFromValue<CustomerAccountStatus>(custAcctResp.Status);
                }
                account = new CustomerAccount(custAcctResp.Id).WithReference(custAcctResp.CustomerAccountReference)
                          .WithDetails(custAcctResp.AccountHolderName, custAcctResp.Nickname, custAcctResp.AccountNumber,
                          custAcctResp.MinimumPaymentDue, custAcctResp.PastAmountDue, custAcctResp.PaymentDueDate,
                          custAcctResp.StatementDate).WithBalances(custAcctResp.CurrentBalance, custAcctResp.CurrentStatementBalance)
                          .WithAddress(WrapAddress(custAcctResp.Address)).WithCustomFields(custAcctResp.CustomFields)
                          .WithStatus(status);
                account.SetUrl(custAcctResp.Url);
            }
            return account;
        }

        /// <summary>
        /// Single customer account: maps Data through WrapCustomerAccount and attaches the header
        /// context; a null response or Data yields null.
        /// </summary>
        public static CustomerAccount WrapCustomerAccountResponse(Base req, ApiResponse<Swagger.Model.CustomerAccountResponse> response)
        {
            CustomerAccount customerAccount = null;
            if (response != null)
            {
                Swagger.Model.CustomerAccountResponse cusAcctResp = response.Data;
                if (cusAcctResp != null)
                {
                    customerAccount = WrapCustomerAccount(cusAcctResp);
                    customerAccount.SetInvocationContext(WrapInvocationContext(response.Headers, req));
                }
            }
            return customerAccount;
        }

        /// <summary>
        /// Single payment setup: maps Data through WrapPaymentSetup, then adds the context built
        /// from the headers and the request's secret.
        /// </summary>
        public static PaymentSetup WrapPaymentSetupResponse(Base req, ApiResponse<Swagger.Model.PaymentSetupResponse> response)
        {
            PaymentSetup paymentSetup = null;
            if (response != null)
            {
                Swagger.Model.PaymentSetupResponse paymentSetupResp = response.Data;
                if (paymentSetupResp != null)
                {
                    paymentSetup = WrapPaymentSetup(paymentSetupResp);
                    paymentSetup.SetInvocationContext(WrapInvocationContext(response.Headers, req));
                }
            }
            return paymentSetup;
        }

        /// <summary>
        /// Maps a payment setup. Payment method, status and schedule type are converted only from
        /// non-empty strings. Funding account, customer account and customer go through the
        /// snapshot mappers, so they hold only the reduced fields those carry; schedule and fee are
        /// mapped by their own helpers and stay null when absent.
        /// </summary>
        public static PaymentSetup WrapPaymentSetup(Swagger.Model.PaymentSetupResponse paymentSetUpResp)
        {
            PaymentSetup paymentSetup = null;
            if (paymentSetUpResp != null)
            {
                Nullable<PaymentMethod> paymentMethod = null;
                Nullable<PaymentSetupStatus> status = null;
                Nullable<PaymentSetupScheduleType> scheduleType = null;
                if (!ValidationUtil.IsEmpty(paymentSetUpResp.PaymentMethod))
                {
                    paymentMethod = EnumUtil.GetEnumFromValue<PaymentMethod>(paymentSetUpResp.PaymentMethod);
                }
                if (!ValidationUtil.IsEmpty(paymentSetUpResp.Status))
                {
                    status = EnumUtil.GetEnumFromValue<PaymentSetupStatus>(paymentSetUpResp.Status);
                }
                if (!ValidationUtil.IsEmpty(paymentSetUpResp.PaymentSetupScheduleType))
                {
                    scheduleType = EnumUtil.GetEnumFromValue<PaymentSetupScheduleType>(paymentSetUpResp.PaymentSetupScheduleType);
                }
                paymentSetup = new PaymentSetup(paymentSetUpResp.Id).WithReference(paymentSetUpResp.PaymentSetupReference)
                               .WithDetails(paymentSetUpResp.Amount, paymentSetUpResp.CardCvvNumber, scheduleType)
                               .WithPaymentSchedule(WrapPaymentSchedule(paymentSetUpResp.PaymentSchedule))
                               .WithFee(WrapFee(paymentSetUpResp.Fee)).WithStatus(status)
                               .WithCustomFields(paymentSetUpResp.CustomFields)
                               .FromAccount(WrapFundingAccountSnapshotResponse(paymentSetUpResp.FundingAccount))
                               .ToAccount(WrapCustomerAccountSnapshotResponse(paymentSetUpResp.CustomerAccount));
                // These values are applied through setters after the builder chain, which has no
                // With methods for them.
                paymentSetup.SetConfirmationNumber(paymentSetUpResp.ConfirmationNumber);
                paymentSetup.SetCurrencyCode3d(paymentSetUpResp.CurrencyCode3d);
                paymentSetup.SetCustomer(WrapCustomerSnapshotResponse(paymentSetUpResp.Customer));
                paymentSetup.SetPaymentMethod(paymentMethod);
                paymentSetup.SetUrl(paymentSetUpResp.Url);
                paymentSetup.SetNextPaymentDate(paymentSetUpResp.NextPaymentDate);
                paymentSetup.SetPaymentSetupEntryDate(paymentSetUpResp.PaymentSetupEntryDate);
            }
            return paymentSetup;
        }

        /// <summary>
        /// Converts a schedule; recurring type and amount type become enums only when their strings
        /// are non-empty, and count, dates, limit, plan id and defer days are passed to the
        /// constructor unchanged.
        /// </summary>
        public static PaymentSchedule WrapPaymentSchedule(Swagger.Model.PaymentSchedule schldResp)
        {
            PaymentSchedule paymentSchedule = null;
            if (schldResp != null)
            {
                Nullable<PaymentRecurringType> recurringType = null;
                Nullable<PaymentAmountType> amountType = null;
                if (!ValidationUtil.IsEmpty(schldResp.PaymentRecurringType))
                {
                    recurringType = EnumUtil.GetEnumFromValue<PaymentRecurringType>(schldResp.PaymentRecurringType);
                }
                if (!ValidationUtil.IsEmpty(schldResp.PaymentAmountType))
                {
                    amountType = EnumUtil.GetEnumFromValue<PaymentAmountType>(schldResp.PaymentAmountType);
                }
                paymentSchedule = new PaymentSchedule(recurringType, schldResp.PaymentRecurringCount, amountType,
                                                      schldResp.PaymentStartDate, schldResp.PaymentEndDate,
                                                      schldResp.PaymentLimitAmount, schldResp.PaymentPlanId, schldResp.PaymentDeferDays);
            }
            return paymentSchedule;
        }

        /// <summary>
        /// Snapshot of a customer account: only the id and URL are kept, so no details, balances or
        /// status are available on the result.
        /// </summary>
        public static CustomerAccount WrapCustomerAccountSnapshotResponse(Swagger.Model.CustomerAccountSnapshotResponse custAcctResp)
        {
            CustomerAccount account = null;
            if (custAcctResp != null)
            {
                account = new CustomerAccount(custAcctResp.Id);
                account.SetUrl(custAcctResp.Url);
            }
            return account;
        }

        /// <summary>
        /// Snapshot of a funding account: keeps id, account number, routing number, subtype, type
        /// and URL. Going by the argument order used in WrapFundingAccount, the nulls leave holder
        /// name, nickname, CVV and expiry unset, and no holder type is passed.
        /// </summary>
        public static FundingAccount WrapFundingAccountSnapshotResponse(Swagger.Model.FundingAccountSnapshotResponse fundAcctResp)
        {
            FundingAccount fundingAccount = null;
            if (fundAcctResp != null)
            {
                Nullable<FundingAccountSubtype> subType = null;
                Nullable<FundingAccountType> type = null;
                if (!ValidationUtil.IsEmpty(fundAcctResp.AccountSubtype))
                {
                    subType = EnumUtil.GetEnumFromValue<FundingAccountSubtype>(fundAcctResp.AccountSubtype);
                }
                if (!ValidationUtil.IsEmpty(fundAcctResp.AccountType))
                {
                    type = EnumUtil.GetEnumFromValue<FundingAccountType>(fundAcctResp.AccountType);
                }
                fundingAccount = new FundingAccount(fundAcctResp.Id).WithDetails(null, null, fundAcctResp.AccountNumber,
                                 subType, fundAcctResp.AbaRoutingNumber, null, null);
                fundingAccount.SetAccountType(type);
                fundingAccount.SetUrl(fundAcctResp.Url);
            }
            return fundingAccount;
        }

        /// <summary>
        /// Snapshot of a customer: id, names, email, home phone, address and URL. The two nulls in
        /// WithDetails leave the remaining personal details unset, and only two contact values are
        /// given to WithContactInfo.
        /// </summary>
        public static Customer WrapCustomerSnapshotResponse(Swagger.Model.CustomerSnapshotResponse custResp)
        {
            Customer customer = null;
            if (custResp != null)
            {
                customer = new Customer(custResp.Id).WithDetails(custResp.FirstName, custResp.LastName, custResp.MiddleName, null, null)
                    .WithContactInfo(custResp.Email, custResp.HomePhone).WithAddress(WrapAddress(custResp.Address));
                customer.SetUrl(custResp.Url);

            }
            return customer;
        }

        /// <summary>
        /// Maps a fee; the parameter defaults to null, which returns null. The fee type string
        /// becomes an enum only when non-empty, while amount, URL and id are copied as sent.
        /// </summary>
        public static Fee WrapFee(Swagger.Model.FeeResponse response = null)
        {
            Fee fee = null;
            if (response != null)
            {
                Nullable<FeeType> feeType = null;
                if (!ValidationUtil.IsEmpty(response.FeeType))
                {
                    feeType = EnumUtil.GetEnumFromValue<FeeType>(response.FeeType);
                }
                fee = new Fee(response.FeeAmount);
                fee.SetUrl(response.Url);
                fee.SetFeeType(feeType);
                fee.SetId(response.Id);
            }
            return fee;
        }

        /// <summary>
        /// Copies authorization code, response code and response message into a
        /// PaymentNetworkResponse; null input, including the default argument, gives null.
        /// </summary>
        public static PaymentNetworkResponse WrapPaymentNetworkResponse(Swagger.Model.PaymentNetworkResponse response = null)
        {
            PaymentNetworkResponse paymentNetworkResponse = null;
            if (response != null)
            {
                paymentNetworkResponse = new PaymentNetworkResponse();
                paymentNetworkResponse.SetPaymentAuthCode(response.PaymentAuthCode);
                paymentNetworkResponse.SetPaymentResponseCode(response.PaymentResponseCode);
                paymentNetworkResponse.SetPaymentResponseMsg(response.PaymentResponseMsg);
            }
            return paymentNetworkResponse;
        }

        /// <summary>
        /// Maps the result of deleting a payment setup: the returned object holds only the id, the
        /// deleted flag and the header context, not the setup's details.
        /// </summary>
        public static PaymentSetup WrapDeletePaymentSetupResponse(Base req, ApiResponse<Swagger.Model.DeleteResponse> response)
        {
            PaymentSetup paymentSetup = null;
            if (response != null)
            {
                Swagger.Model.DeleteResponse delResp = response.Data;
                if (delResp != null)
                {
                    paymentSetup = new PaymentSetup(delResp.Id);
                    paymentSetup.SetDeleted(delResp.Deleted);
                    paymentSetup.SetInvocationContext(WrapInvocationContext(response.Headers, req));
                }
            }
            return paymentSetup;
        }

        /// <summary>
        /// Single funding account: maps Data through WrapFundingAccount and attaches the header
        /// context; a null response or Data yields null.
        /// </summary>
        public static FundingAccount WrapFundingAccountResponse(Base req, ApiResponse<Swagger.Model.FundingAccountResponse> response)
        {
            FundingAccount fundingAccount = null;
            if (response != null)
            {
                Swagger.Model.FundingAccountResponse fundAcctResp = response.Data;
                if (fundAcctResp != null)
                {
                    fundingAccount = WrapFundingAccount(fundAcctResp);
                    fundingAccount.SetInvocationContext(WrapInvocationContext(response.Headers, req));
                }
            }
            return fundingAccount;
        }

        /// <summary>
        /// Maps the full funding account. Six string fields (status, holder type, type, subtype,
        /// ACH and ATM eligibility) are each converted to their enum only when non-empty and
        /// otherwise stay null. Unlike the snapshot mapper, holder name, nickname, CVV, expiry and
        /// holder type are filled in.
        /// </summary>
        public static FundingAccount WrapFundingAccount(Swagger.Model.FundingAccountResponse fundAcctResp)
        {
            FundingAccount fundingAccount = null;
            if (fundAcctResp != null)
            {
                Nullable<FundingAccountStatus> status = null;
                Nullable<FundingAccountHolderType> holderType = null;
                Nullable<FundingAccountType> type = null;
                Nullable<FundingAccountSubtype> subType = null;
                Nullable<ACHEligibleFlag> achEligible = null;
                Nullable<ATMEligibleFlag> atmEligible = null;
                if (!ValidationUtil.IsEmpty(fundAcctResp.Status))
                {
                    status = EnumUtil.GetEnumFromValue<FundingAccountStatus>(fundAcctResp.Status);
                }
                if (!ValidationUtil.IsEmpty(fundAcctResp.AccountHolderType))
                {
                    holderType = EnumUtil.GetEnumFromValue<FundingAccountHolderType>(fundAcctResp.AccountHolderType);
                }
                if (!ValidationUtil.IsEmpty(fundAcctResp.AccountType))
                {
                    type = EnumUtil.GetEnumFromValue<FundingAccountType>(fundAcctResp.AccountType);
                }
                if (!ValidationUtil.IsEmpty(fundAcctResp.AccountSubtype))
                {
                    subType = EnumUtil.GetEnumFromValue<FundingAccountSubtype>(fundAcctResp.AccountSubtype);
                }
                if (!ValidationUtil.IsEmpty(fundAcctResp.AchEligibleFlag))
                {
                    achEligible = EnumUtil.GetEnumFromValue<ACHEligibleFlag>(fundAcctResp.AchEligibleFlag);
                }
                if (!ValidationUtil.IsEmpty(fundAcctResp.AtmEligibleFlag))
                {
                    atmEligible = EnumUtil.GetEnumFromValue<ATMEligibleFlag>(fundAcctResp.AtmEligibleFlag);
                }
                fundingAccount = new FundingAccount(fundAcctResp.Id).WithDetails(fundAcctResp.AccountHolderName,
                                 fundAcctResp.Nickname, fundAcctResp.AccountNumber, subType, fundAcctResp.AbaRoutingNumber,
                                 fundAcctResp.CardCvvNumber, fundAcctResp.ExpiryDate, holderType)
                                 .WithStatus(status).WithAddress(WrapAddress(fundAcctResp.Address)).WithCustomFields(fundAcctResp.CustomFields);
                // Eligibility flags, account type, currency, issuer name and URL are applied
                // through setters after the builder chain.
                fundingAccount.SetAtmEligibleFlag(atmEligible);
                fundingAccount.SetAchEligibleFlag(achEligible);
                fundingAccount.SetAccountType(type);
                fundingAccount.SetCurrencyCode3d(fundAcctResp.CurrencyCode3d);
                fundingAccount.SetIssuerName(fundAcctResp.IssuerName);
                fundingAccount.SetUrl(fundAcctResp.Url);
            }
            return fundingAccount;
        }



        /// <summary>
        /// Parses a string such as 'a=1;b=;=c;;d;k=x=y'. Segments are split on ';' and each is cut
        /// at its first '=': 'a=1' adds a with value 1 and 'k=x=y' adds k with value 'x=y', while
        /// 'b=' (no value), '=c' (empty key, index 0), the empty segment and 'd' (no '=', index -1)
        /// are skipped. Input that IsEmpty reports as empty returns null, but non-empty input with
        /// no valid pair returns an empty Attributes.
        /// </summary>
        public static Attributes GetAttributes(string xOPAYHeaders = null)
        {
            Attributes attributes = null;
            if (ValidationUtil.IsEmpty(xOPAYHeaders))
            {
                return attributes;
            }
            else
            {
                string[] segments = xOPAYHeaders.Split(';');
                attributes = new Attributes();
                foreach (string each in segments)
                {
                    if (ValidationUtil.IsEmpty(each))
                    {
                        continue;
                    }
                    int index = each.IndexOf('=');
                    if (index > 0)
                    {
                        string key = each.Substring(0, index);
                        if (index + 1 < each.Length)
                        {
                            string value = each.Substring(index + 1);
                            attributes.Add(key, value);
                        }
                    }
                }
                return attributes;
            }
        }

        /// <summary>
        /// Result of deleting a funding account: only the id, the deleted flag and the header
        /// context are set.
        /// </summary>
        public static FundingAccount WrapDeleteFundingAccountResponse(Base req, ApiResponse<Swagger.Model.DeleteResponse> response)
        {
            FundingAccount fundingAccount = null;
            if (response != null)
            {
                Swagger.Model.DeleteResponse delResp = response.Data;
                if (delResp != null)
                {
                    fundingAccount = new FundingAccount(delResp.Id);
                    fundingAccount.SetDeleted(delResp.Deleted);
                    fundingAccount.SetInvocationContext(WrapInvocationContext(response.Headers, req));
                }
            }
            return fundingAccount;
        }

        /// <summary>
        /// Single payment: maps Data through WrapPayment, then attaches the header context; a null
        /// response or Data yields null.
        /// </summary>
        public static Payment WrapPaymentResponse(Base req, ApiResponse<Swagger.Model.PaymentResponse> response)
        {
            Payment payment = null;
            if (response != null)
            {
                Swagger.Model.PaymentResponse paymentResp = response.Data;
                if (paymentResp != null)
                {
                    payment = WrapPayment(paymentResp);
                    payment.SetInvocationContext(WrapInvocationContext(response.Headers, req));
                }
            }
            return payment;
        }

        /// <summary>
        /// Maps a payment. Status, method, schedule type and amount type are converted from
        /// non-empty strings only. The fee goes through WrapFee; funding account, customer account
        /// and customer go through the snapshot mappers, so only their reduced fields are present.
        /// </summary>
        public static Payment WrapPayment(Swagger.Model.PaymentResponse paymentResp)
        {
            Payment payment = null;
            if (paymentResp != null)
            {
                Nullable<PaymentStatus> status = null;
                Nullable<PaymentMethod> paymentMethod = null;
                Nullable<PaymentScheduleType> scheduleType = null;
                Nullable<PaymentAmountType> paymentAmntType = null;
                if (!ValidationUtil.IsEmpty(paymentResp.Status))
                {
                    status = EnumUtil.GetEnumFromValue<PaymentStatus>(paymentResp.Status);
                }
                if (!ValidationUtil.IsEmpty(paymentResp.PaymentMethod))
                {
                    paymentMethod = EnumUtil.GetEnumFromValue<PaymentMethod>(paymentResp.PaymentMethod);
                }
                if (!ValidationUtil.IsEmpty(paymentResp.PaymentScheduleType))
                {
                    scheduleType = EnumUtil.GetEnumFromValue<PaymentScheduleType>(paymentResp.PaymentScheduleType);
                }
                if (!ValidationUtil.IsEmpty(paymentResp.PaymentAmountType))
                {
                    paymentAmntType = EnumUtil.GetEnumFromValue<PaymentAmountType>(paymentResp.PaymentAmountType);
                }
                payment = new Payment(paymentResp.Id).WithReference(paymentResp.PaymentReference)
                          .WithDetails(paymentAmntType, paymentResp.Amount, paymentResp.PaymentDate,
                          paymentResp.PaymentRequestDate, paymentResp.CardCvvNumber).WithFee(WrapFee(paymentResp.Fee))
                          .WithStatus(status).WithCustomFields(paymentResp.CustomFields)
                          .FromAccount(WrapFundingAccountSnapshotResponse(paymentResp.FundingAccount))
                          .ToAccount(WrapCustomerAccountSnapshotResponse(paymentResp.CustomerAccount));
                // Confirmation number, currency, customer, dates, method, schedule type, return
                // code and URL are applied with setters after the builder chain.
                payment.SetConfirmationNumber(paymentResp.ConfirmationNumber);
                payment.SetCurrencyCode3d(paymentResp.CurrencyCode3d);
                payment.SetCustomer(WrapCustomerSnapshotResponse(paymentResp.Customer));
                payment.SetExpectedPaymentSettlementDate(paymentResp.ExpectedPaymentSettlementDate);
                payment.SetPaymentEntryDate(paymentResp.PaymentEntryDate);
                payment.SetPaymentMethod(paymentMethod);
                payment.SetPaymentReturnDate(paymentResp.PaymentReturnDate);
                payment.SetPaymentScheduleType(scheduleType);
                payment.SetReturnCode(paymentResp.ReturnCode);
                payment.SetUrl(paymentResp.Url);
            }
            return payment;
        }

        /// <summary>
        /// Result of deleting a payment: the id, the deleted flag and the header context only.
        /// </summary>
        public static Payment WrapDeletePaymentResponse(Base req, ApiResponse<Swagger.Model.DeleteResponse> response)
        {
            Payment payment = null;
            if (response != null)
            {
                Swagger.Model.DeleteResponse delResp = response.Data;
                if (delResp != null)
                {
                    payment = new Payment(delResp.Id);
                    payment.SetDeleted(delResp.Deleted);
                    payment.SetInvocationContext(WrapInvocationContext(response.Headers, req));
                }
            }
            return payment;
        }

        /// <summary>
        /// Single refund: maps Data through WrapRefund and attaches the header context; a null
        /// response or Data yields null.
        /// </summary>
        public static Refund WrapRefundResponse(Base req, ApiResponse<Swagger.Model.RefundResponse> response)
        {
            Refund refund = null;
            if (response != null)
            {
                Swagger.Model.RefundResponse refundResp = response.Data;
                if (refundResp != null)
                {
                    refund = WrapRefund(refundResp);
                    refund.SetInvocationContext(WrapInvocationContext(response.Headers, req));
                }
            }
            return refund;
        }

        /// <summary>
        /// Maps a refund. Status and refund type become enums only from non-empty strings. The fee
        /// refund is built only when present, from its amount and an optional fee type; the source
        /// payment is reduced to its id and URL, so none of its other details are mapped.
        /// </summary>
        public static Refund WrapRefund(Swagger.Model.RefundResponse refundResp)
        {
            Refund refund = null;
            if (refundResp != null)
            {
                FeeRefund feeRefund = null;
                Payment payment = null;
                Nullable<RefundStatus> status = null;
                Nullable<RefundType> refundType = null;
                if (!ValidationUtil.IsEmpty(refundResp.Status))
                {
                    status = EnumUtil.GetEnumFromValue<RefundStatus>(refundResp.Status);
                }
                if (!ValidationUtil.IsEmpty(refundResp.RefundType))
                {
                    refundType = EnumUtil.GetEnumFromValue<RefundType>(refundResp.RefundType);
                }
                if (refundResp.FeeRefund != null)
                {
                    Nullable<FeeType> feeType = null;
                    if (!ValidationUtil.IsEmpty(refundResp.FeeRefund.FeeType))
                    {
                        feeType = EnumUtil.GetEnumFromValue<FeeType>(refundResp.FeeRefund.FeeType);
                    }
                    feeRefund = new FeeRefund(refundResp.FeeRefund.FeeRefundAmount, feeType);
                }
                if (refundResp.SourcePayment != null)
                {
                    payment = new Payment(refundResp.SourcePayment.Id);
                    payment.SetUrl(refundResp.SourcePayment.Url);
                }
                refund = new Refund(refundResp.Id).WithReference(refundResp.RefundReference)
                         .WithDetails(refundType, refundResp.RefundAmount).WithStatus(status).WithCustomFields(refundResp.CustomFields);
                refund.SetConfirmationNumber(refundResp.ConfirmationNumber);
                refund.SetExpectedRefundSettlementDate(refundResp.ExpectedRefundSettlementDate);
                refund.SetFeeRefund(feeRefund);
                // Receives null when the server sent no source payment, just as SetFeeRefund above
                // receives null without a fee refund.
                refund.SetSourcePaument(payment);
                refund.SetUrl(refundResp.Url);
            }
            return refund;
        }

        /// <summary>
        /// Single fee payment: maps Data through WrapFeePayment and attaches the header context; a
        /// null response or Data yields null.
        /// </summary>
        public static FeePayment WrapFeePaymentResponse(Base req, ApiResponse<Swagger.Model.FeePaymentResponse> response)
        {
            FeePayment feePayment = null;
            if (response != null)
            {
                Swagger.Model.FeePaymentResponse feePaymentResp = response.Data;
                if (feePaymentResp != null)
                {
                    feePayment = WrapFeePayment(feePaymentResp);
                    feePayment.SetInvocationContext(WrapInvocationContext(response.Headers, req));
                }
            }
            return feePayment;
        }

        /// <summary>
        /// Maps a fee payment with the same field-by-field steps as WrapPayment but builds a
        /// FeePayment; the two methods share no code, so a mapping change in one must be made
        /// separately in the other.
        /// </summary>
        public static FeePayment WrapFeePayment(Swagger.Model.FeePaymentResponse feePaymentResp)
        {
            FeePayment payment = null;
            if (feePaymentResp != null)
            {
                Nullable<PaymentStatus> status = null;
                Nullable<PaymentMethod> paymentMethod = null;
                Nullable<PaymentScheduleType> scheduleType = null;
                Nullable<PaymentAmountType> paymentAmntType = null;
                if (!ValidationUtil.IsEmpty(feePaymentResp.Status))
                {
                    status = EnumUtil.GetEnumFromValue<PaymentStatus>(feePaymentResp.Status);
                }
                if (!ValidationUtil.IsEmpty(feePaymentResp.PaymentMethod))
                {
                    paymentMethod = EnumUtil.GetEnumFromValue<PaymentMethod>(feePaymentResp.PaymentMethod);
                }
                if (!ValidationUtil.IsEmpty(feePaymentResp.PaymentScheduleType))
                {
                    scheduleType = EnumUtil.GetEnumFromValue<PaymentScheduleType>(feePaymentResp.PaymentScheduleType);
                }
                if (!ValidationUtil.IsEmpty(feePaymentResp.PaymentAmountType))
                {
                    paymentAmntType = EnumUtil.GetEnumFromValue<PaymentAmountType>(feePaymentResp.PaymentAmountType);
                }
                payment = new FeePayment(feePaymentResp.Id).WithReference(feePaymentResp.PaymentReference)
                          .WithDetails(paymentAmntType, feePaymentResp.Amount, feePaymentResp.PaymentDate,
                          feePaymentResp.PaymentRequestDate, feePaymentResp.CardCvvNumber).WithFee(WrapFee(feePaymentResp.Fee))
                          .WithStatus(status).WithCustomFields(feePaymentResp.CustomFields)
                          .FromAccount(WrapFundingAccountSnapshotResponse(feePaymentResp.FundingAccount))
                          .ToAccount(WrapCustomerAccountSnapshotResponse(feePaymentResp.CustomerAccount));
                // As in WrapPayment, these values are set after the builder chain, with customer,
                // funding and customer accounts in snapshot form.
                payment.SetConfirmationNumber(feePaymentResp.ConfirmationNumber);
                payment.SetCurrencyCode3d(feePaymentResp.CurrencyCode3d);
                payment.SetCustomer(WrapCustomerSnapshotResponse(feePaymentResp.Customer));
                payment.SetExpectedPaymentSettlementDate(feePaymentResp.ExpectedPaymentSettlementDate);
                payment.SetPaymentEntryDate(feePaymentResp.PaymentEntryDate);
                payment.SetPaymentMethod(paymentMethod);
                payment.SetPaymentReturnDate(feePaymentResp.PaymentReturnDate);
                payment.SetPaymentScheduleType(scheduleType);
                payment.SetReturnCode(feePaymentResp.ReturnCode);
                payment.SetUrl(feePaymentResp.Url);
            }
            return payment;
        }
    }
}

/*
 * Exports one user's Google contacts to a vCard file. GetContact loads a certificate and builds a
 * service-account credential that acts for the given user. It fetches an access token and then
 * reads connections from the People API page by page. For each person it copies the first name and
 * organization entries, addresses by type, emails by position and phones by formatted type into
 * local strings. It then builds one card from them with string-table text and appends it to the
 * file. A failure in setup, paging or writing adds one ExceptionClass to the caller's list and
 * returns false; VcfValue prepares text values for a card line.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.IO;
using System.Windows.Forms;
using App.Resources;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Http;
using Google.Apis.PeopleService.v1;
using Google.Apis.PeopleService.v1.Data;
using Google.Apis.Services;
namespace QuadeRio
{
    public partial class Wizard : System.Windows.Forms.Form {
        /// <summary>
        /// Returns true once every page has been read and every card appended. Otherwise it adds
        /// one ExceptionClass, made from user and string-table texts, to ExceptionList and returns
        /// false. user is the account the credential acts for, strCertFileName and strCertID name
        /// the certificate file and the service-account id, and strVCFPath is the file cards are
        /// appended to. Cards written before a failure stay in that file. Because the file is
        /// appended to and not replaced, two calls with the same path write every contact twice.
        /// </summary>
        public static bool GetContact(string user, string strCertFileName, string strCertID, string strVCFPath, ref List<QuadeRio.ExceptionClass> ExceptionList)
        {
            // Read by every error path below: while it is 0 the exception text comes from
            // string-table entry 49613, otherwise that text stays empty.
            int ret = 0;
            try
            {
                // The Contacts scope of the People API is the only scope asked for, so the token
                // covers only what that scope allows.
                string[] scopes = { PeopleServiceService.Scope.Contacts };
                // The certificate file is opened with the password from entry 4111 and an
                // Exportable key storage flag, so its private key can be exported for signing. A
                // missing file or a wrong password throws here, and the outermost catch records
                // it.
                var certificate = new X509Certificate2(strCertFileName, StringTable.Get(4111),
                    X509KeyStorageFlags.Exportable);
                // Setting User makes the service account ask for a token on that user's behalf.
                // FromCertificate takes the signing key from the certificate loaded above.
                var credential = new ServiceAccountCredential(new ServiceAccountCredential.Initializer(strCertID)
                {
                    Scopes = scopes,
                    User = user
                }.FromCertificate(certificate));
                // Set by the token request below; the method goes on only when it is true.
                bool success;
                try
                {
                    // Result blocks until the async token request ends. A failed task rethrows as
                    // an AggregateException, which the catch below handles the same way as a false
                    // result.
                    success=credential.RequestAccessTokenAsync(CancellationToken.None).Result;
                    if (!success)
                    {
                        // A refused token ends the export before any People API request is sent,
                        // so nothing is written to the file.
                        string exception = "";
                        if(ret==0){exception=StringTable.Get(49613);}
                        ExceptionClass eh = new ExceptionClass(user, StringTable.Get(49652), exception);
                        ExceptionList.Add(eh);
                        return false;
                    }
                }
                catch(Exception)
                {
                    // Same record as a refused token: any exception while getting the token counts
                    // as an authentication failure.
                    String exception = "";
                    if (ret == 0) { exception = StringTable.Get(49613); }
                    ExceptionClass eh = new ExceptionClass(user, StringTable.Get(49652), exception);
                    ExceptionList.Add(eh);
                    return false;
                }
                PeopleServiceService service;
                try
                {
                    // Passing the credential as HttpClientInitializer makes every request from
                    // this service carry its token. ApplicationName is taken from entry 49667.
                    service = new PeopleServiceService(new BaseClientService.Initializer
                    {
                        HttpClientInitializer = credential,
                        ApplicationName =StringTable.Get(49667)

                    });

                }
                catch (Exception)
                {
                    // A failure to build the service is recorded in the same form as a token
                    // failure.
                    String exception = "";
                    if (ret == 0) { exception = StringTable.Get(49613); }
                    ExceptionClass eh = new ExceptionClass(user, StringTable.Get(49652), exception);
                    ExceptionList.Add(eh);
                    return false;
                }

                try
                {
                    // These locals hold one contact at a time. The card builder tests each with
                    // Length, so an empty string means the value is absent and its line is left
                    // out.
                    string WorkPhone = string.Empty;
                    string Mobile_Phone = string.Empty;
                    string JobTitle = string.Empty;
                    string HomeEmail = string.Empty;
                    string WorkEmail = string.Empty;
                    string OtherEmail = string.Empty;
                    string HomeCity = string.Empty;
                    string WorkCity = string.Empty;
                    string OtherCity = string.Empty;
                    string HomeCountry = string.Empty;
                    string WorkCountry = string.Empty;
                    string OtherCountry = string.Empty;
                    string HomePostalCode = string.Empty;
                    string WorkPostalCode = string.Empty;
                    string OtherPostalCode = string.Empty;
                    string HomeStreet = string.Empty;
                    string WorkStreet = string.Empty;
                    string OtherStreet = string.Empty;
                    string HomeState = string.Empty;
                    string WorkState = string.Empty;
                    string OtherState = string.Empty;
                    string CompanyName = string.Empty;
                    string nicknameValue = string.Empty;
                    string CompanyWeb = string.Empty;
                    string WorkWeb = string.Empty;
                    string HomeWeb = string.Empty;
                    string FirstName = string.Empty;
                    string LastName = string.Empty;
                    string MiddleName = string.Empty;
                    string NamePrefix = string.Empty;
                    string Suffix = string.Empty;
                    string DisplayName = string.Empty;
                    string Title = string.Empty;
                    string NickName = string.Empty;
                    string School = string.Empty;
                    string Dept = string.Empty;
                    string Department = string.Empty;
                    string HomePhone = string.Empty;
                    string OtherPhone = string.Empty;
                    string Notes = string.Empty;
                    string Categories = string.Empty;
                                
                    // Collects the Person records of every page in the order they arrive; offset
                    // below gives the insert position.
                    List<Google.Apis.PeopleService.v1.Data.Person> connections_ = new List<Google.Apis.PeopleService.v1.Data.Person>();
                    // Lists the connections of the resource named by entry 49702. PersonFields,
                    // from entry 49721, selects which fields the response fills; a field not
                    // selected arrives null and its card line is skipped.
                    var peopleRequest = service.People.Connections.List(StringTable.Get(49702));
                    peopleRequest.PersonFields = StringTable.Get(49721);
                   
                    
                    
                    // The do-while runs the body at least once, so the first request goes out with
                    // no page token and later ones carry the token of the previous response.
                    string nextPageToken = "";
                    // Equals the count already stored in connections_, so each page is inserted
                    // after the last. Example: pages of 100 and 40 people go in at 0 and then 100,
                    // and offset ends at 140.
                    int offset = 0; 
                    do
                    {


                        // Synchronous call. An HTTP error throws out of the loop, through the
                        // rethrowing catch, to the outermost catch, so pages already written stay
                        // in the file.
                        var response = peopleRequest.Execute();
                        // TotalItems is a nullable int; null compared with > 0 is false, so such a
                        // page writes nothing, but the page token still advances below.
                        if (response.TotalItems > 0)
                        {
                            var connections = response.Connections;
                            // A page can report items and still carry no Connections list.
                            if (connections != null)
                            {
                                // Each person yields exactly one card, built and appended before
                                // the next person is read.
                                for (int i = 0; i < connections.Count; i++)
                                {
                                    // Every field is cleared because the reads below assign only
                                    // when the source is non-null. Without this, a value from the
                                    // previous person would appear in this person's card.
                                    Suffix = string.Empty;
                                    DisplayName = string.Empty;
                                    LastName = string.Empty;
                                    MiddleName = string.Empty;
                                    FirstName = string.Empty;
                                    NamePrefix = string.Empty;
                                    WorkPhone = string.Empty;
                                    JobTitle = string.Empty;
                                    CompanyName = string.Empty;
                                    OtherEmail = string.Empty;
                                    WorkEmail = string.Empty;
                                    HomeEmail = string.Empty;
                                    HomeStreet = string.Empty;
                                    WorkWeb = string.Empty;
                                    HomePhone = string.Empty;
                                    OtherPhone = string.Empty;
                                    Mobile_Phone = string.Empty;
                                    CompanyWeb = string.Empty;
                                    Dept = string.Empty;
                                    HomeWeb = string.Empty;
                                    HomeCountry = string.Empty;
                                    HomePostalCode = string.Empty;
                                    HomeState = string.Empty;
                                    HomeCity = string.Empty;
                                    OtherCountry = string.Empty;
                                    OtherPostalCode = string.Empty;
                                    OtherState = string.Empty;
                                    OtherCity = string.Empty;
                                    OtherStreet = string.Empty;
                                    WorkCountry = string.Empty;
                                    WorkPostalCode = string.Empty;
                                    WorkCity = string.Empty;
                                    WorkStreet = string.Empty;
                                    WorkState = string.Empty;
                                    NickName = string.Empty;
                                    Notes = string.Empty;
                                    School = string.Empty;
                                    nicknameValue = string.Empty;
                                    Categories = string.Empty;
                                    Title = string.Empty;
                                    // Names
                                    try
                                    {
                                        // Only the first Names entry is read. An empty list makes
                                        // Names[0] throw, the empty catch swallows it, and the
                                        // name fields stay empty. Each field group has its own
                                        // try, so a failure in one does not stop the others.
                                        if (connections[i].Names != null)
                                        {
                                            if (connections[i].Names[0].DisplayName != null) DisplayName = connections[i].Names[0].DisplayName;
                                            if (connections[i].Names[0].GivenName != null) FirstName = connections[i].Names[0].GivenName;
                                            if (connections[i].Names[0].MiddleName != null) MiddleName = connections[i].Names[0].MiddleName;
                                            if (connections[i].Names[0].FamilyName != null) LastName = connections[i].Names[0].FamilyName;
                                        }
                                    }
                                    catch
                                    {

                                    }

                                    // Nicknames
                                    try
                                    {
                                        // Only the first nickname is used; it goes to
                                        // nicknameValue.
                                        if (connections[i].Nicknames != null)
                                            if (connections[i].Nicknames[0].Value != null)
                                                nicknameValue = connections[i].Nicknames[0].Value;
                                    }
                                    catch
                                    {

                                    }

                                    // Organizations
                                    try
                                    {
                                        // Company name, title, domain and department all come from
                                        // the first organization entry. Each is read in its own
                                        // try block.
                                        if (connections[i].Organizations != null)
                                            if (connections[i].Organizations[0].Name != null)
                                                CompanyName = connections[i].Organizations[0].Name;
                                    }
                                    catch
                                    {

                                    }
                                    try
                                    {
                                        // The first organization's Title becomes JobTitle.
                                        if (connections[i].Organizations != null)
                                            if (connections[i].Organizations[0].Title!=null)
                                                JobTitle= connections[i].Organizations[0].Title;
                                    }
                                    catch
                                    {

                                    }
                                    try
                                    {
                                        // The first organization's Domain is stored as CompanyWeb
                                        // and later written with the entry 50473 prefix.
                                        if (connections[i].Organizations != null)
                                            if (connections[i].Organizations[0].Domain != null)
                                                CompanyWeb = connections[i].Organizations[0].Domain;
                                    }
                                    catch
                                    {

                                    }
                                    try
                                    {
                                        // The first organization's Department goes to Dept.
                                        if (connections[i].Organizations != null)
                                            if (connections[i].Organizations[0].Department != null)
                                                Dept = connections[i].Organizations[0].Department;
                                    }
                                    catch
                                    {

                                    }


                                    try
                                    {
                                        // The suffix comes from the same first name entry as the
                                        // other name parts.
                                        if (connections[i].Names != null)
                                            if (connections[i].Names[0].HonorificSuffix != null)
                                                Suffix= connections[i].Names[0].HonorificSuffix;
                                    }
                                    catch
                                    {

                                    }
                        





                                    // Addresses
                            
                                    try
                                    {
                                        if (connections[i].Addresses != null)
                                        {
                                            // Every address is visited, and a later address of the
                                            // same kind overwrites earlier values field by field,
                                            // only where its own value is non-null. Example: home
                                            // addresses with City A and Region X, then City B and
                                            // no region, leave HomeCity B and HomeState X.
                                            for (int k = 0; k < connections[i].Addresses.Count; k++)
                                            {
                                                // One address that throws is skipped, and the loop
                                                // goes on to the next.
                                                try
                                                {
                                                    // An address with no Type is treated as a home
                                                    // address.
                                                    if (connections[i].Addresses[k].Type == null)
                                                    {
                                                        if (connections[i].Addresses[k].City != null)
                                                            HomeCity = connections[i].Addresses[k].City;
                                                        if (connections[i].Addresses[k].Country != null)
                                                            HomeCountry = connections[i].Addresses[k].Country;
                                                        if (connections[i].Addresses[k].PostalCode != null)
                                                            HomePostalCode = connections[i].Addresses[k].PostalCode;
                                                        if (connections[i].Addresses[k].StreetAddress != null)
                                                            HomeStreet = connections[i].Addresses[k].StreetAddress;
                                                        if (connections[i].Addresses[k].Region != null)
                                                            HomeState = connections[i].Addresses[k].Region;
                                                    }
                                                    else
                                                    {
                                                        // Type is compared with == (ordinal, case-sensitive)
                                                        // against three string-table entries: 50107 fills
                                                        // the Work fields, 50116 the Home fields and 50125
                                                        // the Other fields. An address whose Type matches
                                                        // none of them is dropped.
                                                        if (connections[i].Addresses[k].Type != null)
                                                            if (connections[i].Addresses[k].Type == StringTable.Get(50107))
                                                            {
                                                                if (connections[i].Addresses[k].City != null)
                                                                    WorkCity = connections[i].Addresses[k].City;
                                                                if (connections[i].Addresses[k].Country != null)
                                                                    WorkCountry = connections[i].Addresses[k].Country;
                                                                if (connections[i].Addresses[k].PostalCode != null)
                                                                    WorkPostalCode = connections[i].Addresses[k].PostalCode;
                                                                if (connections[i].Addresses[k].StreetAddress != null)
                                                                    WorkStreet = connections[i].Addresses[k].StreetAddress;
                                                                if (connections[i].Addresses[k].Region != null)
                                                                    WorkState = connections[i].Addresses[k].Region;
                                                            }
                                                        if (connections[i].Addresses[k].Type != null)
                                                            if (connections[i].Addresses[k].Type == StringTable.Get(50116))
                                                            {
                                                                if (connections[i].Addresses[k].City != null)
                                                                    HomeCity = connections[i].Addresses[k].City;
                                                                if (connections[i].Addresses[k].Country != null)
                                                                    HomeCountry = connections[i].Addresses[k].Country;
                                                                if (connections[i].Addresses[k].PostalCode != null)
                                                                    HomePostalCode = connections[i].Addresses[k].PostalCode;
                                                                if (connections[i].Addresses[k].StreetAddress != null)
                                                                    HomeStreet = connections[i].Addresses[k].StreetAddress;
                                                                if (connections[i].Addresses[k].Region != null)
                                                                    HomeState = connections[i].Addresses[k].Region;
                                                            }
                                                        if (connections[i].Addresses[k].Type != null)
                                                            if (connections[i].Addresses[k].Type == StringTable.Get(50125))
                                                            {
                                                                if (connections[i].Addresses[k].City != null)
                                                                    OtherCity = connections[i].Addresses[k].City;
                                                                if (connections[i].Addresses[k].Country != null)
                                                                    OtherCountry = connections[i].Addresses[k].Country;
                                                                if (connections[i].Addresses[k].PostalCode != null)
                                                                    OtherPostalCode = connections[i].Addresses[k].PostalCode;
                                                                if (connections[i].Addresses[k].StreetAddress != null)
                                                                    OtherStreet = connections[i].Addresses[k].StreetAddress;
                                                                if (connections[i].Addresses[k].Region != null)
                                                                    OtherState = connections[i].Addresses[k].Region;
                                                            }
                                                    }
                                                }
                                                catch
                                                {

                                                }
                                                // end for k  
                                            }

                                        }
                                    }
                                    catch
                                    {

                                    }

                                    // EmailAddresses
                                    try
                                    {
                                        if (connections[i].EmailAddresses != null)
                                        {
                                            // Emails are placed by position, not by type: the
                                            // first goes to HomeEmail, the second to WorkEmail and
                                            // the third to OtherEmail. With four emails, the
                                            // fourth is never written.
                                            for (int k = 0; k < connections[i].EmailAddresses.Count; k++)
                                            {
                                                // A failing email entry is skipped; the ones around
                                                // it keep their positions.
                                                try
                                                {
                                                    if (k == 0)
                                                        if (connections[i].EmailAddresses[k] != null)
                                                            if (connections[i].EmailAddresses[k].Value != null)
                                                                HomeEmail = connections[i].EmailAddresses[k].Value;
                                                    if (k == 1)
                                                        if (connections[i].EmailAddresses[k] != null)
                                                            if (connections[i].EmailAddresses[k].Value != null)
                                                                WorkEmail = connections[i].EmailAddresses[k].Value;
                                                    if (k == 2)
                                                        if (connections[i].EmailAddresses[k] != null)
                                                            if (connections[i].EmailAddresses[k].Value != null)
                                                                OtherEmail = connections[i].EmailAddresses[k].Value;
                                                }
                                                catch
                                                {

                                                }
                                                // end for k  
                                            }

                                        }
                                    }
                                    catch
                                    {

                                    }

                                    // PhoneNumbers
                                    try
                                    {
                                        if (connections[i].PhoneNumbers != null)
                                        {
                                            for (int k = 0; k < connections[i].PhoneNumbers.Count; k++)
                                            {
                                                try
                                                {
                                                    // Each phone is matched by FormattedType, exactly
                                                    // and case-sensitively, against four entries: 50136
                                                    // gives HomePhone, 50149 WorkPhone, 50158
                                                    // Mobile_Phone and 50167 OtherPhone. The last match
                                                    // of each kind wins, and a phone matching none is
                                                    // dropped.
                                                    if (connections[i].PhoneNumbers[k].FormattedType != null)
                                                        if (connections[i].PhoneNumbers[k].FormattedType == StringTable.Get(50136))
                                                            if (connections[i].PhoneNumbers[k].Value != null)
                                                                HomePhone = connections[i].PhoneNumbers[k].Value;

                                                    if (connections[i].PhoneNumbers[k].FormattedType != null)
                                                        if (connections[i].PhoneNumbers[k].FormattedType == StringTable.Get(50149))
                                                            if (connections[i].PhoneNumbers[k].Value != null)
                                                                WorkPhone = connections[i].PhoneNumbers[k].Value;
                                                    if (connections[i].PhoneNumbers[k].FormattedType != null)
                                                        if (connections[i].PhoneNumbers[k].FormattedType == StringTable.Get(50158))
                                                            if (connections[i].PhoneNumbers[k].Value != null)
                                                                Mobile_Phone = connections[i].PhoneNumbers[k].Value;
                                                    if (connections[i].PhoneNumbers[k].FormattedType != null)
                                                        if (connections[i].PhoneNumbers[k].FormattedType == StringTable.Get(50167))
                                                            if (connections[i].PhoneNumbers[k].Value != null)
                                                                OtherPhone = connections[i].PhoneNumbers[k].Value;
                                                }
                                                catch
                                                {

                                                }
                                                // end for k  
                                            }

                                        }
                                    }
                                    catch
                                    {

                                    }



                                    try
                                    {
                                        // The card text for this person starts with entries 50178,
                                        // 50201, 50206 and 50201. Every property added below ends
                                        // with entry 50201.
                                        string thisVcf = StringTable.Get(50178);
                                        thisVcf += StringTable.Get(50201);
                                        thisVcf += StringTable.Get(50206);
                                        thisVcf += StringTable.Get(50201);
                                        // The structured-name line (prefix entry 50229) is written
                                        // when any of five parts is present. The parts go in the
                                        // order last, first, middle, prefix, suffix, joined by
                                        // entry 34101, so an empty part leaves an empty slot and
                                        // the rest keep their positions.
                                        if (LastName.Length > 0 || FirstName.Length > 0 || MiddleName.Length > 0 || NamePrefix.Length > 0 || Suffix.Length > 0)
                                        {
                                            thisVcf += StringTable.Get(50229);
                                            thisVcf += VcfValue(LastName);
                                            thisVcf += StringTable.Get(34101);
                                            thisVcf += VcfValue(FirstName);
                                            thisVcf += StringTable.Get(34101);
                                            thisVcf += VcfValue(MiddleName);
                                            thisVcf += StringTable.Get(34101);
                                            thisVcf += VcfValue(NamePrefix);
                                            thisVcf += StringTable.Get(34101);
                                            thisVcf += VcfValue(Suffix);
                                            thisVcf += StringTable.Get(50201);
                                        }
                                        else if (DisplayName.Length > 0)
                                        {
                                            // Fallback when no name parts exist: DisplayName, with
                                            // every occurrence of entry 50234 removed, fills the
                                            // line instead. The changed DisplayName is also what
                                            // the entry 50237 fallback below writes.
                                            DisplayName = DisplayName.Replace(StringTable.Get(50234), "");
                                            thisVcf += StringTable.Get(50229);
                                            thisVcf += VcfValue(DisplayName);
                                            thisVcf += StringTable.Get(50201);
                                        }

                                        // The entry 50237 line joins all five parts with entry
                                        // 7284 only when first, middle and last names are all
                                        // present. Example: Ann Lee with no middle name takes the
                                        // DisplayName branch instead, and with no display name
                                        // either, no line is written.
                                        if (FirstName.Length > 0 && MiddleName.Length > 0 && LastName.Length > 0)
                                        {
                                            thisVcf += StringTable.Get(50237);
                                            thisVcf += VcfValue(NamePrefix);
                                            thisVcf += StringTable.Get(7284);
                                            thisVcf += VcfValue(FirstName);
                                            thisVcf += StringTable.Get(7284);
                                            thisVcf += VcfValue(MiddleName);
                                            thisVcf += StringTable.Get(7284);
                                            thisVcf += VcfValue(LastName);
                                            thisVcf += StringTable.Get(7284);
                                            thisVcf += VcfValue(Suffix);
                                            thisVcf += StringTable.Get(50201);
                                        }
                                        else if (DisplayName.Length > 0)
                                        {
                                            thisVcf += StringTable.Get(50237);
                                            thisVcf += VcfValue(DisplayName);
                                            thisVcf += StringTable.Get(50201);
                                        }


                                        // Single-value lines are written in a fixed order, each
                                        // only when its value is non-empty.
                                        if (CompanyName.Length > 0)
                                        {
                                            thisVcf += StringTable.Get(50244);
                                            thisVcf += VcfValue(CompanyName);
                                            thisVcf += StringTable.Get(50201);
                                        }
                                        if (JobTitle.Length > 0)
                                        {
                                            thisVcf += StringTable.Get(50253);
                                            thisVcf += VcfValue(JobTitle);
                                            thisVcf += StringTable.Get(50201);
                                        }
                                        // Phone values are appended as they came from the response
                                        // and do not pass through VcfValue.
                                        if (WorkPhone.Length > 0)
                                        {
                                            thisVcf += StringTable.Get(50266);
                                            thisVcf += WorkPhone;
                                            thisVcf += StringTable.Get(50201);
                                        }
                                        if (Mobile_Phone.Length > 0)
                                        {
                                            thisVcf += StringTable.Get(50297);
                                            thisVcf += Mobile_Phone;
                                            thisVcf += StringTable.Get(50201);
                                        }
                                        if (HomePhone.Length > 0)
                                        {
                                            thisVcf += StringTable.Get(50328);
                                            thisVcf += HomePhone;
                                            thisVcf += StringTable.Get(50201);
                                        }
                                        if (OtherPhone.Length > 0)
                                        {
                                            thisVcf += StringTable.Get(50359);
                                            thisVcf += OtherPhone;
                                            thisVcf += StringTable.Get(50201);
                                        }
                                        // An address line holds street, city, state, postal code
                                        // and country, each joined by entry 34101, plus one more
                                        // separator before the line end. It is written when any of
                                        // the five parts is present; work, home and other
                                        // addresses each get their own prefix.
                                        if (WorkStreet.Length > 0 || WorkCity.Length > 0 || WorkState.Length > 0 || WorkPostalCode.Length > 0 || WorkCountry.Length > 0)
                                        {
                                            thisVcf += StringTable.Get(50392);
                                            thisVcf += VcfValue(WorkStreet);
                                            thisVcf += StringTable.Get(34101);
                                            thisVcf += VcfValue(WorkCity);
                                            thisVcf += StringTable.Get(34101);
                                            thisVcf += VcfValue(WorkState);
                                            thisVcf += StringTable.Get(34101);
                                            thisVcf += VcfValue(WorkPostalCode);
                                            thisVcf += StringTable.Get(34101);
                                            thisVcf += VcfValue(WorkCountry);
                                            thisVcf += StringTable.Get(34101);
                                            thisVcf += StringTable.Get(50201);
                                        }
                                        if (HomeStreet.Length > 0 || HomeCity.Length > 0 || HomeState.Length > 0 || HomePostalCode.Length > 0 || HomeCountry.Length > 0)
                                        {
                                            thisVcf += StringTable.Get(50425);
                                            thisVcf += VcfValue(HomeStreet);
                                            thisVcf += StringTable.Get(34101);
                                            thisVcf += VcfValue(HomeCity);
                                            thisVcf += StringTable.Get(34101);
                                            thisVcf += VcfValue(HomeState);
                                            thisVcf += StringTable.Get(34101);
                                            thisVcf += VcfValue(HomePostalCode);
                                            thisVcf += StringTable.Get(34101);
                                            thisVcf += VcfValue(HomeCountry);
                                            thisVcf += StringTable.Get(34101);
                                            thisVcf += StringTable.Get(50201);
                                        }
                                        if (OtherStreet.Length > 0 || OtherCity.Length > 0 || OtherState.Length > 0 || OtherPostalCode.Length > 0 || OtherCountry.Length > 0)
                                        {
                                            thisVcf += StringTable.Get(50448);
                                            thisVcf += VcfValue(OtherStreet);
                                            thisVcf += StringTable.Get(34101);
                                            thisVcf += VcfValue(OtherCity);
                                            thisVcf += StringTable.Get(34101);
                                            thisVcf += VcfValue(OtherState);
                                            thisVcf += StringTable.Get(34101);
                                            thisVcf += VcfValue(OtherPostalCode);
                                            thisVcf += StringTable.Get(34101);
                                            thisVcf += VcfValue(OtherCountry);
                                            thisVcf += StringTable.Get(34101);
                                            thisVcf += StringTable.Get(50201);
                                        }
                                        // Written when the first organization had a domain.
                                        if (CompanyWeb.Length > 0)
                                        {
                                            thisVcf += StringTable.Get(50473);
                                            thisVcf += CompanyWeb;
                                            thisVcf += StringTable.Get(50201);
                                        }
                                        if (WorkWeb.Length > 0)
                                        {
                                            thisVcf += StringTable.Get(50492);
                                            thisVcf += WorkWeb;
                                            thisVcf += StringTable.Get(50201);
                                        }
                                        if (HomeWeb.Length > 0)
                                        {
                                            thisVcf += StringTable.Get(50511);
                                            thisVcf += HomeWeb;
                                            thisVcf += StringTable.Get(50201);
                                        }
                                        // The nickname read from the response goes through
                                        // VcfValue like the other free-text values.
                                        if (nicknameValue.Length > 0)
                                        {
                                            thisVcf += StringTable.Get(50542);
                                            thisVcf += VcfValue(nicknameValue);
                                            thisVcf += StringTable.Get(50201);
                                        }
                                        // Emails are appended without VcfValue, each on its own
                                        // line after its prefix entry.
                                        if (HomeEmail.Length > 0)
                                        {
                                            thisVcf += StringTable.Get(50561);
                                            thisVcf += HomeEmail;
                                            thisVcf += StringTable.Get(50201);
                                        }
                                        if (WorkEmail.Length > 0)
                                        {
                                            thisVcf += StringTable.Get(50612);
                                            thisVcf += WorkEmail;
                                            thisVcf += StringTable.Get(50201);
                                        }
                                        if (OtherEmail.Length > 0)
                                        {
                                            // OtherEmail uses the same prefix entry, 50612, as
                                            // WorkEmail, so the two lines differ only in their
                                            // value.
                                            thisVcf += StringTable.Get(50612);
                                            thisVcf += OtherEmail;
                                            thisVcf += StringTable.Get(50201);
                                        }
                                        if (Notes.Length > 0)
                                        {
                                            thisVcf += StringTable.Get(50653);
                                            thisVcf += VcfValue(Notes);
                                            thisVcf += StringTable.Get(50201);
                                        }
                                        // Department from the first organization entry.
                                        if (Dept.Length > 0)
                                        {
                                            thisVcf += StringTable.Get(50664);
                                            thisVcf += VcfValue(Dept);
                                            thisVcf += StringTable.Get(50201);
                                        }
                                        if (School.Length > 0)
                                        {
                                            thisVcf += StringTable.Get(50687);
                                            thisVcf += VcfValue(School);
                                            thisVcf += StringTable.Get(50201);
                                        }
                                        if (NickName.Length > 0)
                                        {
                                            thisVcf += StringTable.Get(50706);
                                            thisVcf += VcfValue(NickName);
                                            thisVcf += StringTable.Get(50201);
                                        }
                                        if (Title.Length > 0)
                                        {
                                            thisVcf += StringTable.Get(50735);
                                            thisVcf += VcfValue(Title);
                                            thisVcf += StringTable.Get(50201);
                                        }


                                        // The categories line is always written, even when
                                        // Categories is empty. Entry 50755 and a line end then
                                        // close the card.
                                        thisVcf += StringTable.Get(50746);
                                        thisVcf += Categories;
                                        thisVcf += StringTable.Get(50201);
                                        thisVcf += StringTable.Get(50755);
                                        thisVcf += StringTable.Get(50201);

                                        // AppendAllText creates the file if it does not exist, and
                                        // it opens and closes the file for each card.
                                        if (thisVcf.Length > 0)
                                            File.AppendAllText(strVCFPath, thisVcf);
                                    }
                                    catch
                                    {
                                        // Unlike a failure while reading fields, a failure while
                                        // building or writing a card ends the whole export through
                                        // the outer handlers.
                                        throw;
                                    }
                                    // end for i
                                }
                                // The page's people are stored only after all of their cards were
                                // written.
                                connections_.InsertRange(offset, connections);
                                offset += connections.Count;
                            }
                        }
                        // A null token on the last page ends the loop; otherwise the next Execute
                        // asks for the following page.
                        nextPageToken = response.NextPageToken;
                        peopleRequest.PageToken = nextPageToken;
                    } while (nextPageToken != null);

                }
                catch(System.Exception)
                {
                    // Passes paging and writing failures on to the outermost catch, which turns
                    // them into a false result.
                    throw;
                }
            }
            catch (System.Exception)
            {
                // Reached for failures in loading the certificate, building the credential, paging
                // or writing. One entry is added, and the method returns false.
                String exception = "";
                if (ret == 0) { exception = StringTable.Get(49613); }
                ExceptionClass eh = new ExceptionClass(user,StringTable.Get(49652),exception);
                ExceptionList.Add(eh);
                return false;
            }
            // Reached only after the page that had no next token was fully written.
            return true;  
        }  

        // A value on a vCard 2.1 line: a semicolon escaped, as it parts the fields, and a line break, which would end the line, as a space.
        private static string VcfValue(string value)
        {
            // The CRLF pair is replaced before single CR and LF, so it becomes one space rather
            // than two. Example: "a;b\r\nc" becomes "a\;b c". Callers only pass strings that start
            // empty and are set from non-null values, so value is never null here.
            return value.Replace(";", "\\;").Replace("\r\n", " ").Replace('\r', ' ').Replace('\n', ' ');
        }
    }
}

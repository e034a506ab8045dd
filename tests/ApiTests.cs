/*
 * Exercises the API end to end through an in-memory server against the tellera database. Each test
 * seeds fixed rows, sends GET requests with or without a bearer token, and checks either the
 * status code or values in the JSON body. Results therefore depend on the seeded rows and on the
 * token-to-supplier lookup.
 */
using Newtonsoft.Json.Linq;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using tellera.supplier;
using tellera.utilities.Functions;
using Xunit;

public class ApiTests
{
    // ts1 (tok1) reaches ti1 through ta1 and ta2, ti2 through ta3; the rows of ts2 stay out; ts9 (tok9) has none.
    public ApiTests() => new dbconn().GetDataTable("insert ignore into supplier_token values ('tok1','ts1'),('tok9','ts9');" +
        "insert ignore into supplier values ('ts1','One','Completed'),('ts2','Two','Pending');" +
        "insert ignore into institution values ('ti1','I1'),('ti2','I2'),('ti3','I3');" +
        "insert ignore into anchorbuyer values ('ta1','A1'),('ta2','A2'),('ta3','A3'),('ta4','A4');" +
        "insert ignore into supplier_anchorbuyer values ('ts1','ti1','ta1'),('ts1','ti1','ta2'),('ts1','ti2','ta3'),('ts2','ti3','ta1'),('ts2','ti1','ta4');" +
        "insert ignore into institution_query values ('tq1','ts1','ti1','ta1','Q1','Open'),('tq2','ts1','ti1','ta1','Q2','Open')," +
        "('tq3','ts1','ti1','ta1','Q3','Closed'),('tq4','ts1','ti1','ta2','Q4','Open'),('tq5','ts2','ti1','ta1','Q5','Closed')");

    /// <summary>
    /// Builds the server from the same Register call as the application, so routing and
    /// TokenHandler both take part, and requests never leave the process.
    /// </summary>
    static HttpResponseMessage Send(string url, string token)
    {
        var config = new HttpConfiguration();
        WebApiConfig.Register(config);
        var client = new HttpClient(new HttpServer(config));
        if (token != null)
            client.DefaultRequestHeaders.Add("Authorization", "Bearer " + token);
        return client.GetAsync("http://localhost/api/" + url).Result;
    }

    /// <summary>
    /// The token defaults to tok1, which is supplier ts1; any status other than 200 fails the test
    /// before the body is parsed.
    /// </summary>
    static JObject Get(string url, string token = "tok1")
    {
        var response = Send(url, token);
        Assert.Equal(HttpStatusCode.OK, response.StatusCode);
        return JObject.Parse(response.Content.ReadAsStringAsync().Result);
    }

    /// <summary>
    /// Joins one column of a returned list in row order, so the SQL ordering is checked too, as in
    /// "ti1,ti2".
    /// </summary>
    static string Column(string url, string list, string column) => string.Join(",", Get("SupplierDashboard/" + url)[list].Select(row => row[column]));

    [Fact]
    public void NoOrUnknownTokenIsRefused()
    {
        // A missing header and a token with no supplier_token row both leave the request
        // unauthenticated.
        Assert.Equal(HttpStatusCode.Unauthorized, Send("SupplierProfile/GetEmployeename", null).StatusCode);
        Assert.Equal(HttpStatusCode.Unauthorized, Send("SupplierProfile/GetEmployeename", "nosuchtoken").StatusCode);
    }

    /// <summary>
    /// tok9 resolves to ts9, which passes authentication but has no supplier row, so the lookup
    /// yields null.
    /// </summary>
    [Fact]
    public void SupplierWithoutRowsGetsNull() =>
        Assert.Equal(JTokenType.Null, Get("SupplierProfile/GetEmployeename", "tok9")["employee_name"].Type);

    [Fact]
    public void Getinstitution() => Assert.Equal("ti1,ti2", Column("Getinstitution", "institution_list", "institution_gid"));

    /// <summary>
    /// ta3 sits under ti2 and ta4 belongs to ts2, so only ta1 and ta2 are returned for ti1.
    /// </summary>
    [Fact]
    public void Getanchorbuyer() => Assert.Equal("ta1,ta2", Column("Getanchorbuyer?institution_gid=ti1", "anchorbuyer_list", "anchorbuyer_gid"));

    [Fact]
    public void GetDonuChartCount()
    {
        var json = Get("SupplierDashboard/GetDonuChartCount?institution_gid=ti1&anchorbuyer_gid=ta1");
        Assert.Equal(2, (int)json["open_count"]);
        Assert.Equal(1, (int)json["closed_count"]);
    }

    [Fact]
    public void Getanchorbuyerqueryfrominstitution() =>
        Assert.Equal("tq1,tq2,tq3", Column("Getanchorbuyerqueryfrominstitution?institution_gid=ti1&anchorbuyer_gid=ta1", "query_list", "query_gid"));

    [Fact]
    public void GetEmployeename() => Assert.Equal("One", (string)Get("SupplierProfile/GetEmployeename")["employee_name"]);

    [Fact]
    public void profilecheck() => Assert.Equal("Completed", (string)Get("SupplierProfile/profilecheck")["profile_status"]);
}

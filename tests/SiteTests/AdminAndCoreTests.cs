/*
 * Tests the admin login and the core data classes over HTTP. Each test seeds rows with site.Sql or
 * site.Insert, then checks the pages or what coretest.aspx prints. Call builds the op query and
 * trims the answer, and Escape URL-encodes any argument that holds SQL, quotes or non-ASCII text.
 * Every class marked [Collection("site")] is in one xUnit collection, so none of their tests run
 * in parallel against the shared Site and its database.
 */
using System.Net;
using Xunit;

[Collection("site")]
public class AdminAndCoreTests
{
    private readonly Site site;

    public AdminAndCoreTests(Site site)
    {
        this.site = site;
        // xUnit makes a new instance of the class for each test, so this Reset runs before every
        // test here.
        site.Reset();
    }

    // Calls core through the test page tests/site/coretest.aspx and returns what it prints.
    private string Call(string query)
    {
        // Trim removes the whitespace around the printed result, so Assert.Equal can compare it
        // directly; a result that prints nothing becomes "".
        return site.Browser().Get("coretest.aspx?op=" + query).Body.Trim();
    }

    private static string Escape(string sql)
    {
        // UrlEncode turns spaces into + and escapes quotes, '=' and '&', so a whole SQL statement
        // or non-ASCII address arrives as one query value; for example "a=b&c" becomes
        // "a%3Db%26c".
        return WebUtility.UrlEncode(sql);
    }

    [Fact]
    public void AdminLogsInToTheAdminIndexAndAWrongPasswordIsRefused()
    {
        // Seeds an admin with level 2, whose name and level the index page must show after a good
        // login.
        site.Sql("INSERT INTO News_Admin(Admin_UserName,Admin_Password,Admin_Name,Admin_Level,Admin_RightValue) VALUES ('boss','secret','老板',2,'all')");
        var browser = site.Browser();

        Page wrong = browser.Post("root/login.aspx", browser.Get("root/login.aspx"), "tbUsername", "boss", "tbPassword", "nope", "btnLogon.x", "1", "btnLogon.y", "1");
        Assert.Contains("用户", wrong.Body);
        // A refused login must set no admin cookie at all, not only show the error text.
        Assert.Null(browser.Cookie("JalrirexZjAdmin"));

        // ReturnURL names another host, and the expected redirect is still /root/Index.aspx, so an
        // outside return address is not followed.
        Page right = browser.Post("root/login.aspx?ReturnURL=http://example.com/", browser.Get("root/login.aspx?ReturnURL=http://example.com/"),
            "tbUsername", "boss", "tbPassword", "secret", "btnLogon.x", "1", "btnLogon.y", "1");
        Assert.Equal("/root/Index.aspx", right.Location);
        Page index = browser.Get("root/Index.aspx");
        Assert.Equal(HttpStatusCode.OK, index.Status);
        Assert.Contains("欢迎您，老板（级别：2）", index.Body);

        // Rewriting the level inside the cookie by hand makes the index show an empty name and
        // level.
        browser.ChangeCookie("JalrirexZjAdmin", "Level=2", "Level=1");
        Assert.Contains("欢迎您，（级别：）", browser.Get("root/Index.aspx").Body);
    }

    [Fact]
    public void RentalRoundTripThroughRentSellAndSell()
    {
        // The apostrophe in the contact name checks that quoted values are stored intact.
        Assert.Equal("1", Call("rentSell.Add&type=1&user=7&area=1&addr=" + Escape("新街口1号") + "&price=2000&linkman=" + Escape("O'Hara")));
        string id = site.Sql("SELECT ID FROM RentSell WHERE Addr='新街口1号'");
        Assert.Equal("新街口1号|2000|1|O'Hara", Call("sell.GetHouseDetail&id=" + id + "&user=7"));
        // The same ID asked for by another user gives "null", so a detail lookup returns nothing
        // to a user who does not own the row.
        Assert.Equal("null", Call("sell.GetHouseDetail&id=" + id + "&user=8"));

        Assert.Equal("1", Call("sell.Update&id=" + id + "&type=1&user=7&area=2&addr=" + Escape("新街口2号") + "&price=2100&linkman=" + Escape("O'Neil")));
        Assert.Equal("新街口2号|2100|2|O'Neil", Call("sell.GetHouseDetail&id=" + id + "&user=7"));

        // Each address in the list is followed by ';'. Another user gets an empty list, and so
        // does a user ID that is not a number.
        Assert.Equal("新街口2号;", Call("sell.GetmyHouseList&type=1&user=7"));
        Assert.Equal("", Call("sell.GetmyHouseList&type=1&user=8"));
        Assert.Equal("", Call("sell.GetmyHouseList&type=1&user=abc"));
    }

    [Fact]
    public void RequestAndFlatShareRoundTrips()
    {
        Assert.Equal("1", Call("need.Add&type=2&user=7&area=1&addr=" + Escape("求购一套") + "&price=90&linkman=" + Escape("D'Souza")));
        string need = site.Sql("SELECT ID FROM Need WHERE Addr='求购一套'");
        Assert.Equal("求购一套|90|1|D'Souza", Call("need.GetNeedDetail&id=" + need + "&user=7"));
        // This update puts an apostrophe into the address as well as changing the other fields.
        Assert.Equal("1", Call("need.Update&id=" + need + "&type=2&user=7&area=3&addr=" + Escape("求购'两套") + "&price=95&linkman=" + Escape("乙")));
        Assert.Equal("求购'两套|95|3|乙", Call("need.GetNeedDetail&id=" + need + "&user=7"));

        int share = site.Insert("INSERT INTO Hezu(Type,User_ID,Area_ID,Ht_ID,IsAgency,Addr,Square,Price,floor1,floor2,Expire,LinkMan) VALUES (0,7,1,1,0,'合租一间',15,600,1,5,30,'丙')");
        Assert.Equal("合租一间|600|1|丙", Call("Hezu.GetHouseDetail&id=" + share + "&user=7"));
        // User 8 may not change user 7's flat share, so the answer is 0; the detail check below
        // shows only user 7's own update landed.
        Assert.Equal("0", Call("Hezu.Update&id=" + share + "&type=1&user=8&area=4&addr=" + Escape("别人改的") + "&price=1&linkman=x"));
        Assert.Equal("1", Call("Hezu.Update&id=" + share + "&type=1&user=7&area=4&addr=" + Escape("合租两间") + "&price=650&linkman=" + Escape("O'Neil")));
        Assert.Equal("合租两间|650|4|O'Neil", Call("Hezu.GetHouseDetail&id=" + share + "&user=7"));
    }

    [Fact]
    public void ManageLoginAndListsOfAreasAndHouseTypes()
    {
        // The stored password is Site.PassHash of the name and password, and a good login prints
        // the new user's ID.
        int id = site.Insert("INSERT INTO Users(UserName,UserPass,Name,Sex) VALUES ('li','" + Site.PassHash("li", "pw") + "','李',1)");
        Assert.Equal(id.ToString(), Call("manage.Login&name=li&pass=pw"));
        Assert.Equal("用户名或则密码错误！", Call("manage.Login&name=li&pass=bad"));

        // Both lists come from rows that Reset leaves, in their stored order, each item followed
        // by ';'.
        Assert.Equal("东城区;西城区;朝阳区;海淀区;", Call("utility.GetAreaList"));
        Assert.Equal("一室一厅;两室一厅;三室一厅;三室两厅;", Call("utility.GetHouseTypeList"));
    }

    [Fact]
    public void TransactionsCommitOrLeaveNothingAndMyDbAnswersAfter()
    {
        // IDs from 100 up are cleared before and after the test, so its rows never reach other
        // tests on the shared database.
        site.Sql("DELETE FROM Area WHERE Area_ID >= 100");
        string select = Escape("SELECT Area_Name FROM Area WHERE Area_ID >= 100 ORDER BY Area_ID");

        Call("myDb.ExecuteSqlWithTransaction&sql=" + Escape("INSERT INTO Area(Area_ID,Area_Name,Area_OrderID) VALUES (100,'丰台区',100)"));
        // The batch inserts 101 and then repeats 100. The UNIQUE failure must undo 101 as well, so
        // the check below finds only 100 and 102.
        Assert.Contains("UNIQUE constraint failed", Call("myDb.ExecuteSqlWithTransaction&sql=" + Escape("INSERT INTO Area(Area_ID,Area_Name,Area_OrderID) VALUES (101,'石景山区',101),(100,'重复',102)")));
        Call("myDb.ExecuteSql&sql=" + Escape("INSERT INTO Area(Area_ID,Area_Name,Area_OrderID) VALUES (102,'通州区',103)"));

        Assert.Equal("丰台区|通州区", site.Sql("SELECT group_concat(Area_Name,'|') FROM Area WHERE Area_ID >= 100"));
        // Each way myDb returns rows must give the same two names in Area_ID order.
        Assert.Equal("丰台区;通州区;", Call("myDb.DataSet&sql=" + select));
        Assert.Equal("丰台区;通州区;", Call("myDb.DataSet.ref&sql=" + select));
        Assert.Equal("丰台区;通州区;", Call("myDb.DataView&sql=" + select));
        Assert.Equal("丰台区;通州区;", Call("myDb.DataReader&sql=" + select));
        Assert.Equal("丰台区;通州区;", Call("myDb.DataReader.ref&sql=" + select));
        // A query on a missing table shows SQLite's error text. The next query checks that myDb
        // still answers after a failed read.
        Assert.Contains("no such table: Areas", Call("myDb.DataReader&sql=" + Escape("SELECT Area_Name FROM Areas")));
        Assert.Contains("no such table: Areas", Call("myDb.DataReader.ref&sql=" + Escape("SELECT Area_Name FROM Areas")));
        Assert.Equal("丰台区;通州区;", Call("myDb.DataReader&sql=" + select));
        site.Sql("DELETE FROM Area WHERE Area_ID >= 100");
    }
}

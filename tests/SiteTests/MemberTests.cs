/*
 * Tests the member side of the site: registration, the name check, the two login forms, the member
 * area under sysop/, the generated personal pages and logout. Rows are seeded straight into the
 * database with AddMember and AddListing. LogIn and Member log in through sysop/xlogin.aspx, and a
 * logged-in Browser keeps its User cookie for the requests that follow. A Reset in the constructor
 * gives each test an empty Users table.
 */
using System.IO;
using System.Net;
using System.Text;
using Xunit;

[Collection("site")]
public class MemberTests
{
    private readonly Site site;

    public MemberTests(Site site)
    {
        this.site = site;
        site.Reset();
    }

    private int AddMember(string name)
    {
        return site.Insert("INSERT INTO Users(UserName,UserPass,Question,Answer,Name,Sex,Tel1,Tel2,Email) VALUES ('" + name + "','" + Site.PassHash(name, "pw") + "','问','答','" + name + "昵称',1,'13900000000','','" + name + "@example.com')");
    }

    private void AddListing(string table, int userId, int type, string addr)
    {
        // Each listing has area 1, house type 1, price 1000 and Expire 30. Only the owner, type
        // and address change between calls.
        site.Sql("INSERT INTO " + table + "(Type,User_ID,Area_ID,Ht_ID,IsAgency,Addr,Square,Price,Expire) VALUES (" + type + "," + userId + ",1,1,0,'" + addr + "',50,1000,30)");
    }

    // Logs in at sysop/xlogin.aspx, as the member area sends a visitor to do.
    private Page LogIn(Browser browser, string name, string password = "pw", string query = "")
    {
        Page form = browser.Get("sysop/xlogin.aspx" + query);
        // The page fetched just above is passed to Post along with the fields. The .x and .y
        // coordinates are what make ASP.NET count the image button as clicked.
        return browser.Post("sysop/xlogin.aspx" + query, form, "tbUsername", name, "tbPassword", password, "btnLogon.x", "5", "btnLogon.y", "5");
    }

    private Browser Member(string name)
    {
        var browser = site.Browser();
        // A good login answers with a 302 redirect. Any other status fails here, so every test
        // that uses Member starts logged in.
        Assert.Equal(HttpStatusCode.Found, LogIn(browser, name).Status);
        return browser;
    }

    [Fact]
    public void RegisterNeedsTheTermsStoresTheMemberAndRefusesATakenName()
    {
        var browser = site.Browser();
        string[] fields = { "txtUserName", "xiaoming", "txtPassword", "a'bc", "txtPassword2", "a'bc", "txtQuestion", "q", "txtAnswer", "a",
            "txtName", "O'Neil", "radSex", "2", "txtTel1", "010-1", "txtTel2", "", "txtEmail", "x@example.com", "btnSubmit", "注册" };

        // With no chkAgreement field the page shows the terms message, and no user row is written.
        Page unticked = browser.Post("Register.aspx", browser.Get("Register.aspx"), fields);
        Assert.Contains("必须接受我们的服务条款", unticked.Body);
        Assert.Equal("0", site.Sql("SELECT COUNT(*) FROM Users"));

        // The post is sent from the page that came back, with the same fields plus the ticked
        // checkbox.
        Page registered = browser.Post("Register.aspx", unticked, Ticked(fields));
        Assert.Equal("/sysop/index.aspx", registered.Location);
        // A new member is stored with State 1 and LoginNum 0. The password is hashed with the user
        // name, and the apostrophes in the password and name are kept.
        Assert.Equal(Site.PassHash("xiaoming", "a'bc") + "|O'Neil|2|1|0", site.Sql("SELECT UserPass,Name,Sex,State,LoginNum FROM Users WHERE UserName='xiaoming'"));
        Assert.Equal("/sysop/index.aspx", LogIn(site.Browser(), "xiaoming", "a'bc").Location);

        // The same fields on a fresh form hit the taken-name message, and the count stays at 1.
        Page again = browser.Post("Register.aspx", browser.Get("Register.aspx"), Ticked(fields));
        Assert.Contains("该用户名已经存在", again.Body);
        Assert.Equal("1", site.Sql("SELECT COUNT(*) FROM Users"));
    }

    private static string[] Ticked(string[] fields)
    {
        // Worked example: the 22 register fields become 24 entries, ending in "chkAgreement","on".
        // The array passed in is not changed.
        var ticked = new string[fields.Length + 2];
        fields.CopyTo(ticked, 0);
        ticked[fields.Length] = "chkAgreement";
        ticked[fields.Length + 1] = "on";
        return ticked;
    }

    [Fact]
    public void NameCheckOpensMsgWithTheMatchingType()
    {
        AddMember("taken");
        var browser = site.Browser();
        Page form = browser.Get("Register.aspx");

        // Posting __EVENTTARGET fires the link button's postback. A blank name maps to type -2, a
        // taken name to -1 and a free name to 1; the closing quote after 1 stops a longer number
        // from matching.
        Assert.Contains("Msg.aspx?type=-2", browser.Post("Register.aspx", form, "__EVENTTARGET", "linkCheckUserName", "txtUserName", " ").Body);
        Assert.Contains("Msg.aspx?type=-1", browser.Post("Register.aspx", form, "__EVENTTARGET", "linkCheckUserName", "txtUserName", "taken").Body);
        Assert.Contains("Msg.aspx?type=1'", browser.Post("Register.aspx", form, "__EVENTTARGET", "linkCheckUserName", "txtUserName", "free").Body);

        Assert.Contains("请输入用户名。", browser.Get("Msg.aspx?type=-2").Body);
        Assert.Contains("此用户名已经被注册", browser.Get("Msg.aspx?type=-1").Body);
        Assert.Contains("此用户名可以注册", browser.Get("Msg.aspx?type=1").Body);
    }

    [Fact]
    public void HomeLoginBoxRefusesAWrongPasswordAndLogsAMemberIn()
    {
        int id = AddMember("lili");
        var browser = site.Browser();
        Page home = browser.Get("dex.aspx");

        // Login1$ is the prefix of the home page's login control in the posted field names. A
        // wrong password gives the alert script and no User cookie.
        Page wrong = browser.Post("dex.aspx", home, "Login1$txtUserName", "lili", "Login1$txtPassword", "bad", "Login1$imgLogin.x", "3", "Login1$imgLogin.y", "3");
        Assert.Contains("<script>alert('登录失败，请重试！');</script>", wrong.Body);
        Assert.Null(browser.Cookie("User"));

        Page right = browser.Post("dex.aspx", home, "Login1$txtUserName", "lili", "Login1$txtPassword", "pw", "Login1$imgLogin.x", "3", "Login1$imgLogin.y", "3");
        Assert.Equal("/sysop/index.aspx", right.Location);
        // The cookie holds UserId=ID, and the login raises LoginNum from 0 to 1.
        Assert.Contains("UserId=" + id, browser.Cookie("User"));
        Assert.Equal("1", site.Sql("SELECT LoginNum FROM Users WHERE User_ID=" + id));

        string welcome = browser.Get("dex.aspx").Body;
        Assert.Contains("lili您已登录成功！", welcome);
        // Once the member is logged in, the home page greets them and no longer renders the login
        // box's name field.
        Assert.DoesNotContain("Login1_txtUserName", welcome);
    }

    [Fact]
    public void MemberAreaSendsAVisitorToLogInAndBack()
    {
        AddMember("zhao");
        var browser = site.Browser();

        Page sent = browser.Get("sysop/myhouse.aspx");
        // A protected page redirects to xlogin with its own path as ReturnUrl, and it sends none
        // of its content.
        Assert.Equal("/sysop/xlogin.aspx?ReturnUrl=/sysop/myhouse.aspx", sent.Location);
        Assert.DoesNotContain("lblPageInfo", sent.Body);
        Assert.Contains("登录失败，请重试！", LogIn(browser, "zhao", "bad").Body);
        // A local ReturnUrl is followed. With no ReturnUrl, or with one that points to another
        // host, the member goes to /sysop/index.aspx.
        Assert.Equal("/sysop/myhouse.aspx", LogIn(browser, "zhao", "pw", "?ReturnUrl=/sysop/myhouse.aspx").Location);
        Assert.Equal("/sysop/index.aspx", LogIn(site.Browser(), "zhao").Location);
        Assert.Equal("/sysop/index.aspx", LogIn(site.Browser(), "zhao", "pw", "?ReturnUrl=http://example.com/").Location);
    }

    [Fact]
    public void MemberAreaTakesNoUserIdThatTheVisitorWroteOrChanged()
    {
        AddMember("he");
        int other = AddMember("lv");
        var handMade = site.Browser();
        // A cookie written by hand with another member's ID is still sent to login, so a
        // well-formed UserId alone is not accepted.
        handMade.Cookies.Add(new System.Uri(site.BaseUrl), new Cookie("User", "UserId=" + other + "&UserName=lv"));
        Assert.Equal("/sysop/xlogin.aspx?ReturnUrl=/sysop/index.aspx", handMade.Get("sysop/index.aspx").Location);
        Assert.Equal("/sysop/xlogin.aspx?ReturnUrl=/sysop/UpdateUserInfo.aspx", handMade.Get("sysop/UpdateUserInfo.aspx").Location);

        var browser = Member("he");
        Page profile = browser.Get("sysop/UpdateUserInfo.aspx");
        Page share = browser.Get("sysop/addHezu.aspx");
        // After a real login, the regex swaps the cookie's UserId for the other member's. The two
        // posts that follow must neither rename that member nor add a flat share.
        browser.ChangeCookie("User", @"UserId=\d+", "UserId=" + other);
        browser.Post("sysop/UpdateUserInfo.aspx", profile, "txtQuestion", "问", "txtAnswer", "答", "txtName", "冒名", "radSex", "2",
            "txtTel1", "1", "txtTel2", "", "txtEmail", "x@example.com", "btnSubmit", "修改");
        browser.Post("sysop/addHezu.aspx", share, "RadioButtonList1", "0", "dropArea", "1", "dropHouseType", "0", "dropIsAgency", "0",
            "Addr", "冒名合租", "Price", "500", "dropExpire", "30", "btnSubmit", "发布");

        Assert.Equal("lv昵称", site.Sql("SELECT Name FROM Users WHERE User_ID=" + other));
        Assert.Equal("0", site.Sql("SELECT COUNT(*) FROM Hezu"));
    }

    [Fact]
    public void MemberCentreCountsTheMembersOwnListings()
    {
        int id = AddMember("qian");
        int other = AddMember("sun");
        // The expected counts 2, 1, 0, 1, 1 come from these rows. The other member's rental must
        // not be counted anywhere.
        AddListing("RentSell", id, 1, "租1");
        AddListing("RentSell", id, 1, "租2");
        AddListing("RentSell", id, 2, "售1");
        AddListing("Need", id, 2, "购1");
        AddListing("Hezu", id, 0, "合1");
        AddListing("RentSell", other, 1, "别人的");

        string body = Member("qian").Get("sysop/index.aspx").Body;

        Assert.Contains("<span id=\"lblUserName\">qian</span>", body);
        // LoginNum is 1 because the only login was the one Member made.
        Assert.Contains("<span id=\"lblLoginNum\">1</span>", body);
        Assert.Contains("<span id=\"lblNum1\">2</span>", body);
        Assert.Contains("<span id=\"lblNum2\">1</span>", body);
        Assert.Contains("<span id=\"lblNum3\">0</span>", body);
        Assert.Contains("<span id=\"lblNum4\">1</span>", body);
        Assert.Contains("<span id=\"lblNum5\">1</span>", body);
    }

    [Fact]
    public void AddHezuStoresAFlatShareAndRefusesANonIntegerPrice()
    {
        int id = AddMember("zhou");
        var browser = Member("zhou");
        Page form = browser.Get("sysop/addHezu.aspx");
        // The form is prefilled with the member's nickname.
        Assert.Contains("value=\"zhou昵称\"", form.Body);
        string[] fields = { "RadioButtonList1", "1", "dropArea", "2", "dropHouseType", "0", "dropIsAgency", "0", "Addr", "合租新房",
            "dropDirection", "南", "Floor1", "3", "Floor2", "6", "Square", "20", "Price", "九百", "dropFYHX", "单间", "dropZXQK", "精装修",
            "chkJCSS", "水", "chkPTSS", "宽带", "JTQK", "地铁", "Other", "", "LinkMan", "D'Arcy", "Tel1", "139", "Tel2", "", "Email", "",
            "dropExpire", "30", "btnSubmit", "发布" };

        // A price written as text is refused with the integer message, and nothing is stored.
        Assert.Contains("为了便于管理,价格和面积请填写整数!", browser.Post("sysop/addHezu.aspx", form, fields).Body);
        Assert.Equal("0", site.Sql("SELECT COUNT(*) FROM Hezu"));

        // Index 19 is the value after "Price" at index 18, so only the price changes to 900 and
        // the same post now succeeds.
        fields[19] = "900";
        Assert.Equal("/sysop/index.aspx", browser.Post("sysop/addHezu.aspx", form, fields).Location);
        // The radio value becomes Type, dropArea becomes Area_ID, and the checkbox values are
        // stored as text in JCSS and PTSS.
        Assert.Equal(id + "|1|2|900|3|6|水|宽带|30|D'Arcy", site.Sql("SELECT User_ID,Type,Area_ID,Price,floor1,floor2,JCSS,PTSS,Expire,LinkMan FROM Hezu WHERE Addr='合租新房'"));
        Assert.Contains("合租新房", browser.Get("sysop/myhezu.aspx").Body);
        Assert.Contains("合租新房", browser.Get("Hezulist.aspx").Body);
    }

    [Fact]
    public void MyHouseAndMyNeedListOnlyTheMembersRows()
    {
        int id = AddMember("wu");
        int other = AddMember("zheng");
        AddListing("RentSell", id, 1, "我的出租");
        AddListing("RentSell", other, 1, "他的出租");
        AddListing("Need", id, 1, "我的求租");
        AddListing("Need", other, 1, "他的求租");
        var browser = Member("wu");

        // Each list must show the member's own row and not the other member's.
        string houses = browser.Get("sysop/myhouse.aspx").Body;
        Assert.Contains("我的出租", houses);
        Assert.DoesNotContain("他的出租", houses);
        string needs = browser.Get("sysop/myneed.aspx").Body;
        Assert.Contains("我的求租", needs);
        Assert.DoesNotContain("他的求租", needs);
    }

    [Fact]
    public void UpdateUserInfoShowsAndSavesTheMembersDetails()
    {
        int id = AddMember("feng");
        var browser = Member("feng");
        Page form = browser.Get("sysop/UpdateUserInfo.aspx");
        Assert.Contains("value=\"feng昵称\"", form.Body);
        Assert.Contains("value=\"feng@example.com\"", form.Body);

        Page saved = browser.Post("sysop/UpdateUserInfo.aspx", form, "txtQuestion", "新问", "txtAnswer", "新答", "txtName", "老冯",
            "radSex", "2", "txtTel1", "020-2", "txtTel2", "", "txtEmail", "feng@example.org", "btnSubmit", "修改");

        Assert.Equal("/sysop/index.aspx", saved.Location);
        // The stored row matches the posted values, including the new sex and email.
        Assert.Equal("新问|老冯|2|020-2|feng@example.org", site.Sql("SELECT Question,Name,Sex,Tel1,Email FROM Users WHERE User_ID=" + id));
    }

    [Fact]
    public void MyHomePagesListTheMembersRentals()
    {
        // GB2312 is not built into .NET Core. Registering CodePagesEncodingProvider lets
        // Encoding.GetEncoding("GB2312") read the generated files below.
        Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        int id = AddMember("chen");
        int other = AddMember("chu");
        // The tags in this address check that the generated page escapes HTML.
        AddListing("RentSell", id, 1, "陈家<b>小屋</b>");
        AddListing("RentSell", other, 1, "褚家大院");
        var browser = Member("chen");

        Page index = browser.Get("sysop/index.aspx");
        // The link button in the OpLeft1 control writes the member's page mylay/index{ID}.htm and
        // then redirects to it.
        Page built = browser.Post("sysop/index.aspx", index, "__EVENTTARGET", "OpLeft1$LinkButton1");
        Assert.Equal("/mylay/index" + id + ".htm", built.Location);
        Assert.Equal(HttpStatusCode.OK, browser.Get("mylay/index" + id + ".htm").Status);
        // The file is read straight from site.Dir. It must hold the escaped address, no other
        // member's rows and no unreplaced $htmlformat placeholder.
        string mine = File.ReadAllText(Path.Combine(site.Dir, "mylay", "index" + id + ".htm"), Encoding.GetEncoding("GB2312"));
        Assert.Contains("陈家&lt;b&gt;小屋&lt;/b&gt;</a>", mine);
        Assert.DoesNotContain("褚家大院", mine);
        Assert.DoesNotContain("$htmlformat", mine);

        // A visitor with no login opens mylaycreat.aspx, which writes the other member's page as
        // well.
        site.Browser().Get("mylay/mylaycreat.aspx");
        string others = File.ReadAllText(Path.Combine(site.Dir, "mylay", "index" + other + ".htm"), Encoding.GetEncoding("GB2312"));
        Assert.Contains("褚家大院</a>", others);
    }

    [Fact]
    public void LogoutExpiresTheCookieAndUserRegWritesItsText()
    {
        AddMember("wang");
        var browser = Member("wang");

        // Logout redirects to the home page and the User cookie is gone.
        Assert.Equal("/dex.aspx", browser.Get("logout.aspx").Location);
        Assert.Null(browser.Cookie("User"));

        var visitor = site.Browser();
        // The posted userReg form must answer with text that starts with "hihi".
        Assert.StartsWith("hihi", visitor.Post("userReg.aspx", visitor.Get("userReg.aspx"), "Submit1", "提交").Body);
    }
}

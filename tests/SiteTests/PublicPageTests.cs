/*
 * Tests the public listing pages: the sale and rental lists, the request lists, the flat-share
 * lists, and the detail pages reached as house{ID}, need{ID} and hezu{ID}.aspx. Add seeds one row
 * with fixed contact details, and each test checks the HTML that comes back. The detail tests also
 * check the view counter, the expired mark, the site-wide contact setting and the error messages
 * for bad or missing IDs.
 */
using Xunit;

[Collection("site")]
public class PublicPageTests
{
    private readonly Site site;

    public PublicPageTests(Site site)
    {
        this.site = site;
        site.Reset();
    }

    // Adds a listing to RentSell, Need or Hezu and returns its ID.
    private int Add(string table, int type, string addr, int price, string addTime = "datetime('now','localtime')")
    {
        // Price is stored as quoted text, and addTime goes in as a raw SQL expression. Area 3 and
        // house type 2 are the third area and second house type of the reset lists, which the
        // detail test expects by name.
        return site.Insert("INSERT INTO " + table + "(Type,User_ID,Area_ID,Ht_ID,IsAgency,Addr,Square,Price,Expire,LinkMan,Tel1,Email,AddTime) VALUES ("
            + type + ",1,3,2,0,'" + addr + "',75,'" + price + "',30,'王五','13800000000','wang@example.com'," + addTime + ")");
    }

    [Fact]
    public void ListShowsOnlyTheChosenKindAndAnErrorWithoutType()
    {
        Add("RentSell", 1, "出租甲", 2500);
        int sale = Add("RentSell", 2, "出售乙", 120);
        var browser = site.Browser();

        string body = browser.Get("list.aspx?type=2").Body;
        Assert.Contains("<span id=\"infor\">出售信息</span>", body);
        Assert.Contains("<a href='house" + sale + ".aspx'>出售乙</a>", body);
        Assert.Contains("120万元", body);
        Assert.DoesNotContain("出租甲", body);

        Assert.Contains("错误，请尝试从正确的链接进入系统!", browser.Get("list.aspx").Body);
    }

    [Fact]
    public void ListPagesPastPerPageSize()
    {
        // 21 sales make two pages. Page 2 holds the first row added and not the last, so the list
        // shows the most recently added rows first.
        for (int i = 1; i <= 21; i++)
            Add("RentSell", 2, "楼盘" + i + "号", 100 + i);

        string body = site.Browser().Get("list.aspx?type=2&Page=2").Body;

        Assert.Contains("页码2/2", body);
        Assert.Contains("楼盘1号", body);
        Assert.DoesNotContain("楼盘21号", body);
        // The pager link for page 1 keeps type=2.
        Assert.Contains("href=\"/list.aspx?Page=1&amp;type=2\"", body);
    }

    [Fact]
    public void RequestFlatShareAndLatestRentalListsShowTheirRows()
    {
        int need = Add("Need", 1, "求租丙", 1800);
        int buy = Add("Need", 2, "求购丁", 90);
        int share = Add("Hezu", 0, "合租戊", 700);
        Add("RentSell", 1, "出租己", 3300);
        var browser = site.Browser();

        string needs = browser.Get("needlist.aspx?type=1").Body;
        Assert.Contains("<a href='need" + need + ".aspx'>求租丙</a>", needs);
        Assert.Contains("求租信息", needs);
        // Cutting the body at lblPageInfo leaves only the main list, which must not show the buy
        // request.
        Assert.DoesNotContain("<a href='need" + buy + ".aspx'>", needs.Substring(0, needs.IndexOf("lblPageInfo")));
        // the side column lists both kinds of request
        Assert.Contains("<a href='need" + buy + ".aspx'>求购丁</a>", needs);

        string shares = browser.Get("Hezulist.aspx").Body;
        // A flat share of type 0 is shown in a row with this background colour.
        Assert.Contains("<tr style='background-color:#D9FFDE'><td>我有房啦</td><td><a href='hezu" + share + ".aspx'>合租戊</a>", shares);
        Assert.Contains("700元", shares);

        Assert.Contains("出租己", browser.Get("WebForm1.aspx").Body);
    }

    [Fact]
    public void HouseDetailShowsTheListingAndCountsTheView()
    {
        int sale = Add("RentSell", 2, "出售庚", 85);

        Page page = site.Browser().Get("house" + sale + ".aspx");

        Assert.Contains("<h1>ID号为" + sale + "的出售信息</h1>", page.Body);
        Assert.Contains("<title>出售庚 - ", page.Body);
        Assert.Contains("<span id=\"lblPrice\">85万元</span>", page.Body);
        Assert.Contains("<span id=\"lblArea\">朝阳区</span>", page.Body);
        Assert.Contains("<span id=\"lblHouseType\">两室一厅</span>", page.Body);
        Assert.Contains("<span id=\"lblLinkMan\">王五</span>", page.Body);
        Assert.Contains("<span id=\"lblJCSS\">&nbsp;</span>", page.Body);
        Assert.DoesNotContain("已过期", page.Body);
        // A single view raises Hits from 0 to 1.
        Assert.Equal("1", site.Sql("SELECT Hits FROM RentSell WHERE ID=" + sale));
    }

    [Fact]
    public void DetailPagesReportMissingAndBadIDs()
    {
        var browser = site.Browser();
        // A missing ID, a non-numeric ID and an absent parameter each give their own message.
        Assert.Contains("错误，没有找到当前记录！", browser.Get("house999.aspx").Body);
        Assert.Contains("输入参数不对!", browser.Get("Detail.aspx?ID=abc").Body);
        Assert.Contains("错误，参数 没有找到当前记录！", browser.Get("Detail.aspx").Body);
    }

    [Fact]
    public void SiteContactsReplaceTheListingsAndOldListingsAreMarkedExpired()
    {
        // AddTime is 31 days ago and Expire is 30, so the page marks the listing expired. Setting
        // webtype=1 in Config replaces the listing's contact with the site's.
        int old = Add("RentSell", 1, "出租辛", 1500, "datetime('now','-31 days','localtime')");
        site.Sql("UPDATE Config SET webtype=1, weblinkman='网站客服', webtel1='400-000' WHERE ID=0");

        string body = site.Browser().Get("house" + old + ".aspx").Body;

        Assert.Contains("<span id=\"lblLinkMan\">网站客服</span>", body);
        Assert.Contains("<span id=\"lblTel1\">400-000</span>", body);
        Assert.Contains("30天<font color='red'>(已过期)</font>", body);
    }

    [Fact]
    public void NeedAndFlatShareDetailPagesShowTheirRows()
    {
        int need = Add("Need", 2, "求购壬", 95);
        int share = Add("Hezu", 1, "合租癸", 650);
        var browser = site.Browser();

        string needPage = browser.Get("need" + need + ".aspx").Body;
        Assert.Contains("<h1>ID号为" + need + "的求购信息</h1>", needPage);
        Assert.Contains("<span id=\"lblAddr\">求购壬</span>", needPage);

        string hezuPage = browser.Get("hezu" + share + ".aspx").Body;
        Assert.Contains("<span id=\"lblAddr\">合租癸</span>", hezuPage);
        Assert.Contains("<span id=\"lblPrice\">650元</span>", hezuPage);
        Assert.Equal("1", site.Sql("SELECT Hits FROM Hezu WHERE ID=" + share));

        string shareDetail = browser.Get("detailHezu.aspx?ID=" + share).Body;
        Assert.Contains("<span id=\"lblAddr\">合租癸</span>", shareDetail);
        // detailHezu.aspx shows the price with no unit, unlike hezu{ID}.aspx.
        Assert.Contains("<span id=\"lblPrice\">650</span>", shareDetail);
    }
}

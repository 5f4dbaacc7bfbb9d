/*
 * Checks that the home page dex.aspx links each rental and sale to house{ID}.aspx and shows its
 * price, and that 40 visitors arriving at once all get a full page. Each test calls site.Reset
 * itself, because the constructor does not.
 */
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Xunit;

[Collection("site")]
public class HomeTests
{
    private readonly Site site;

    public HomeTests(Site site)
    {
        this.site = site;
    }

    [Fact]
    public void HomePageListsRentalsAndSalesWithLinksAndPrices()
    {
        site.Reset();
        // The rental (type 1) must show its price in 元 and the sale (type 2) in 万元.
        int rent = site.Insert("INSERT INTO RentSell(Type,User_ID,Area_ID,Ht_ID,IsAgency,Addr,Square,Price,Expire) VALUES (1,1,1,2,0,'幸福路1号',60,3000,30)");
        int sale = site.Insert("INSERT INTO RentSell(Type,User_ID,Area_ID,Ht_ID,IsAgency,Addr,Square,Price,Expire) VALUES (2,1,2,3,0,'和平街8号',90,80,30)");

        string body = site.Browser().Get("dex.aspx").Body;

        Assert.Contains("<a href='house" + rent + ".aspx'>幸福路1号</a>", body);
        Assert.Contains("<a href='house" + sale + ".aspx'>和平街8号</a>", body);
        Assert.Contains("3000元", body);
        Assert.Contains("80万元", body);
    }

    [Fact]
    public async Task HomePageAnswersVisitorsWhoComeAtTheSameTime()
    {
        site.Reset();
        site.Insert("INSERT INTO RentSell(Type,User_ID,Area_ID,Ht_ID,IsAgency,Addr,Square,Price,Expire) VALUES (1,1,1,2,0,'同时路3号',60,3000,30)");

        // Task.Run puts each of the 40 requests on the thread pool so they overlap, and each
        // request uses its own Browser.
        Page[] pages = await Task.WhenAll(Enumerable.Range(0, 40).Select(i => Task.Run(() => site.Browser().Get("dex.aspx"))));

        Assert.All(pages, page => Assert.Equal(HttpStatusCode.OK, page.Status));
        Assert.All(pages, page => Assert.Contains("同时路3号", page.Body));
    }
}

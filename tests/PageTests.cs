/*
 * Loads each of two pages from the root named in the WebRoot setting, then posts back twice as if
 * LinkButton1 were clicked. After each click the returned grid must hold a header row plus one row
 * per purchase order of customer 2627, read straight from the database, with each PO number in
 * exactly one cell.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using TestTORNELIO;
using Xunit;

/// <summary>
/// Both pages over HTTP, as run.sh serves them: one visitor (its session cookie) loads the page and clicks LinkButton1 twice.
/// </summary>
public class PageTests
{
    /// <summary>
    /// Captures the name and value of inputs whose id repeats their name and starts with two
    /// underscores, such as the view state, so each postback sends them back.
    /// </summary>
    private static readonly Regex HiddenField = new Regex("name=\"(__\\w+)\" id=\"\\1\" value=\"([^\"]*)\"");

    [Theory]
    [InlineData("TestWBBS082009/_Default.aspx")]
    [InlineData("WebApplication16/WithRadGrid.aspx")]
    public async Task ClickListsTheOrdersOfCustomer2627(string page)
    {
        OrdersBO orders = new OrdersBO();
        orders.FillByCust(2627);
        string[] poNumbers = orders.Cast<OrdersBO>().Select(o => o.or_ponumber).ToArray();
        HttpClient client = new HttpClient { BaseAddress = new Uri(ConfigurationManager.AppSettings["WebRoot"]) };
        string html = await client.GetStringAsync(page);
        Assert.DoesNotContain("<td>", html);
        for (int click = 0; click < 2; click++)
        {
            var form = HiddenField.Matches(html).Cast<Match>().ToDictionary(m => m.Groups[1].Value, m => m.Groups[2].Value);
            form["__EVENTTARGET"] = "LinkButton1";
            html = await (await client.PostAsync(page, new FormUrlEncodedContent(form))).Content.ReadAsStringAsync();
            // The extra row is the grid's header.
            Assert.Equal(poNumbers.Length + 1, Regex.Matches(html, "<tr>").Count);
            foreach (string poNumber in poNumbers)
                Assert.Single(Regex.Matches(html, "<td>" + poNumber + "</td>").Cast<Match>());
        }
    }
}

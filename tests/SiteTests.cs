/*
 * Exercises the running site end to end through Browser, asserting on the HTML each page returns
 * and on the final URL after redirects, which is how login gates and logouts are checked. Every
 * test creates its own admin food, customer and passwords with random suffixes, so it can find its
 * own rows among those other tests leave in the shared database. AdminLoggedIn and LoggedIn return
 * a browser still holding its session cookie, which the caller must dispose. AddFood posts a dish
 * with an image through the admin form, SignUp registers a customer in a throwaway browser, and
 * Order clicks one dish's order button on the customer menu.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace FoodOrder.Tests;

/// <summary>One test a job, through the running site (bash run.sh test starts it).</summary>
public class SiteTests
{
    const string AdminId = "admin", AdminPassword = "admin123";
    /// <summary>
    /// The upload test compares the downloaded file byte for byte with this array, so any
    /// replacement must still be accepted by the add-food form as a .png.
    /// </summary>
    static readonly byte[] Image = [0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A, 1, 2, 3, 4];

    record Customer(string Name, string Email, string Mobile, string Password);

    /// <summary>
    /// Keeps the first 10 of the 32 hex digits of a new GUID; the result holds only letters and
    /// digits, so it is used unescaped in regexes and HTML checks.
    /// </summary>
    static string Unique() => Guid.NewGuid().ToString("N")[..10];

    static async Task<Browser> AdminLoggedIn()
    {
        var admin = new Browser();
        await admin.Get("Admin/Adminlogin.aspx");
        // There is no assertion here; a failed login shows up later, when the next admin page
        // redirects back to Adminlogin.
        await admin.Post("btnadlogin", ("txtadminid", AdminId), ("txtpassword", AdminPassword));
        return admin;
    }

    static async Task<string> AddFood(Browser admin)
    {
        var name = "Food" + Unique();
        await admin.Get("Admin/Addfood.aspx");
        // The image is named after the food, which lets the upload test fetch "food
        // image/{name}.png". The price 150 is matched again in the view-orders test, and the
        // dropdown value is posted as given, so "Fast Food" must be one of the form's options.
        await admin.PostFile("addbtn", "foodimgupload", name + ".png", Image, ("foodcatdropdown", "Fast Food"),
            ("txtfoodname", name), ("txtfooddetails", "Tasty " + name), ("txtfoodprice", "150"));
        Assert.Contains("Food added successfully", admin.Html);
        return name;
    }

    static async Task<Customer> SignUp()
    {
        // NextInt64's upper bound is exclusive, so the mobile ranges from 1000000000 to 9999999998
        // and always has 10 digits.
        var customer = new Customer("User" + Unique(), Unique() + "@example.com",
            Random.Shared.NextInt64(1_000_000_000, 9_999_999_999).ToString(), "pass" + Unique());
        // The sign-up browser is thrown away; tests log in afresh with LoggedIn.
        using var browser = new Browser();
        await browser.Get("customer/signup.aspx");
        await browser.Post("btnusrsignup", ("txtname", customer.Name), ("txtemail", customer.Email),
            ("txtmobile", customer.Mobile), ("txtpassword", customer.Password), ("txtrepassword", customer.Password));
        Assert.Contains("Customer Register successfully", browser.Html);
        return customer;
    }

    /// <summary>
    /// A null password means the customer's own; the tests pass "wrong" or a changed password and
    /// then judge the outcome by Url, since nothing is asserted here.
    /// </summary>
    static async Task<Browser> LoggedIn(Customer customer, string password = null)
    {
        var browser = new Browser();
        await browser.Get("customer/userlogin.aspx");
        await browser.Post("btnlogin", ("txtemail", customer.Email), ("txtpassword", password ?? customer.Password));
        return browser;
    }

    static async Task Order(Browser customer, string food)
    {
        await customer.Get("customer/ufood.aspx");
        // Singleline lets .*? cross lines, and the lazy match takes the first btnorderf name after
        // this food's heading, that is, this dish's own button.
        var button = Regex.Match(customer.Html, $"<h3>{food}</h3>.*?name=\"([^\"]*btnorderf)\"", RegexOptions.Singleline);
        Assert.True(button.Success, $"{food} is not on ufood");
        // Only the hidden fields and this button are posted; a full name containing '$' is used as
        // is, without a lookup by ID.
        await customer.Post(button.Groups[1].Value);
        Assert.Contains("Food Added to card", customer.Html);
        Assert.DoesNotContain("Failed", customer.Html);
    }

    [Fact]
    public async Task HomePage_LinksToMenuAndLogins()
    {
        using var browser = new Browser();
        var html = await browser.Get("");
        Assert.Contains("Welcome to Foodies", html);
        foreach (var link in new[] { "WebForm2.aspx", "customer/userlogin.aspx", "customer/signup.aspx", "Admin/Adminlogin.aspx" })
        {
            Assert.Contains($"href=\"{link}\"", html);
        }
    }

    [Fact]
    public async Task AdminLogin_WrongPasswordAlerts_RightOneReachesAdminhome()
    {
        using var browser = new Browser();
        await browser.Get("Admin/Adminlogin.aspx");
        await browser.Post("btnadlogin", ("txtadminid", AdminId), ("txtpassword", "wrong"));
        // Only the start of the alert is matched, and the URL stays on the login page because no
        // redirect happened.
        Assert.Contains("alert('Invalid ID Or Password", browser.Html);
        Assert.EndsWith("/Admin/Adminlogin.aspx", browser.Url.AbsolutePath);

        await browser.Post("btnadlogin", ("txtadminid", AdminId), ("txtpassword", AdminPassword));
        Assert.EndsWith("/Admin/Adminhome.aspx", browser.Url.AbsolutePath);
        Assert.Contains("Admin ID - " + AdminId, browser.Html);
    }

    [Fact]
    public async Task AdminPage_WithoutLogin_GoesToAdminlogin()
    {
        using var browser = new Browser();
        // Url is where the request ended after redirects, so this proves the admin page bounced
        // the visitor.
        await browser.Get("Admin/Aviewfood.aspx");
        Assert.EndsWith("/Admin/Adminlogin.aspx", browser.Url.AbsolutePath);
    }

    [Fact]
    public async Task AddFood_SavesImage_AndFoodIsListedForAdminAndPublic()
    {
        using var admin = await AdminLoggedIn();
        var food = await AddFood(admin);
        // GetByteArrayAsync throws HttpRequestException on a failed status, which the check on the
        // .txt upload below relies on to show that no file was saved.
        Assert.Equal(Image, await admin.GetBytes($"food image/{food}.png"));

        var list = await admin.Get("Admin/Aviewfood.aspx");
        Assert.Contains($"<td>{food}</td>", list);
        Assert.Contains($"src=\"../food image/{food}.png\"", list);

        using var visitor = new Browser();
        Assert.Contains($"<td>{food}</td>", await visitor.Get("WebForm2.aspx"));

        var notes = "Notes" + Unique();
        await admin.Get("Admin/Addfood.aspx");
        await admin.PostFile("addbtn", "foodimgupload", notes + ".txt", "plain text"u8.ToArray(),
            ("foodcatdropdown", "Fast Food"), ("txtfoodname", notes), ("txtfooddetails", "x"), ("txtfoodprice", "1"));
        Assert.Contains("alert('Choose a jpg, png", admin.Html);
        await Assert.ThrowsAsync<HttpRequestException>(() => admin.GetBytes($"food image/{notes}.txt"));
        // Besides the alert, this shows that the rejected upload added no food row.
        Assert.DoesNotContain(notes, await admin.Get("Admin/Aviewfood.aspx"));
    }

    [Fact]
    public async Task FoodMenu_OrderButton_GoesToCustomerLogin()
    {
        // This using has no braces, so the admin browser is disposed as soon as the food is added.
        using (var admin = await AdminLoggedIn()) await AddFood(admin);
        using var visitor = new Browser();
        await visitor.Get("WebForm2.aspx");
        // The quote right after btnorder keeps this from matching a btnorderf name; it clicks the
        // first food on the public menu, and the food added above makes sure there is one.
        await visitor.Post(Regex.Match(visitor.Html, "name=\"([^\"]*btnorder)\"").Groups[1].Value);
        Assert.EndsWith("/customer/userlogin.aspx", visitor.Url.AbsolutePath);
    }

    [Fact]
    public async Task SignUp_AnEmailAlreadyRegistered_GivesAlreadyExist()
    {
        var customer = await SignUp();
        using var browser = new Browser();
        await browser.Get("customer/signup.aspx");
        // Only the email repeats an existing customer; the name and mobile differ, so the
        // rejection can come only from the email.
        await browser.Post("btnusrsignup", ("txtname", "Other"), ("txtemail", customer.Email),
            ("txtmobile", "0000000000"), ("txtpassword", "x"), ("txtrepassword", "x"));
        Assert.Contains("User Alredy exist", browser.Html);
        // Leaving out "Customer" catches any success wording.
        Assert.DoesNotContain("Register successfully", browser.Html);
    }

    [Fact]
    public async Task CustomerLogin_WrongPasswordAlerts_RightOneReachesUserhome()
    {
        var customer = await SignUp();
        // The rejected session is disposed before a fresh browser logs in with the right password.
        using (var wrong = await LoggedIn(customer, "wrong"))
        {
            Assert.Contains("alert('Invalid Email Or password", wrong.Html);
            Assert.EndsWith("/customer/userlogin.aspx", wrong.Url.AbsolutePath);
        }
        using var browser = await LoggedIn(customer);
        Assert.EndsWith("/customer/userhome.aspx", browser.Url.AbsolutePath);
    }

    [Fact]
    public async Task CustomerPages_RefuseAVisitor_AndGreetTheCustomer()
    {
        using (var visitor = new Browser())
        {
            await visitor.Get("customer/userhome.aspx");
            Assert.EndsWith("/customer/userlogin.aspx", visitor.Url.AbsolutePath);
            await visitor.Get("customer/userprofile.aspx");
            Assert.EndsWith("/customer/userlogin.aspx", visitor.Url.AbsolutePath);
        }
        var customer = await SignUp();
        using var browser = await LoggedIn(customer);
        Assert.Contains("Welcome " + customer.Name, browser.Html);
        // The order page must greet the customer too, not only userhome.
        Assert.Contains("Welcome " + customer.Name, await browser.Get("customer/uorder.aspx"));
    }

    [Fact]
    public async Task OrderFood_TwoFoods_AreInTheCart_WhoseButtonLeadsToPayment()
    {
        string first, second;
        // The foods are added and the admin browser disposed before the customer signs up.
        using (var admin = await AdminLoggedIn())
        {
            first = await AddFood(admin);
            second = await AddFood(admin);
        }
        using var browser = await LoggedIn(await SignUp());
        await Order(browser, first);
        await Order(browser, second);

        var cart = await browser.Get("customer/Cart.aspx");
        Assert.Contains($"<h3>{first}</h3>", cart);
        Assert.Contains($"<h3>{second}</h3>", cart);
        // "btnpayment" is an ID, so Browser resolves it to the page's full control name.
        await browser.Post("btnpayment");
        Assert.EndsWith("/customer/payment.aspx", browser.Url.AbsolutePath);
    }

    [Fact]
    public async Task Profile_ShowsData_AddsAddress_UpdatesProfile()
    {
        var customer = await SignUp();
        using var browser = await LoggedIn(customer);
        var profile = await browser.Get("customer/userprofile.aspx");
        // Text boxes are prefilled through their value attributes; the generated name, email and
        // mobile contain nothing HTML would encode.
        Assert.Contains($"value=\"{customer.Name}\"", profile);
        Assert.Contains($"value=\"{customer.Email}\"", profile);
        Assert.Contains($"value=\"{customer.Mobile}\"", profile);

        await browser.Post("btnaddress", ("txtfulladdress", "12 Main Street"));
        Assert.Contains("Address added successfully", browser.Html);
        Assert.Contains("12 Main Street", await browser.Get("customer/userprofile.aspx"));

        // Only the hidden fields, these two boxes and the button are posted; email and mobile are
        // not sent.
        await browser.Post("updateprofilebtn", ("txtname", "Renamed" + customer.Name), ("txtfulladdress", "7 New Road"));
        Assert.Contains("Profile updated successfully", browser.Html);
        profile = await browser.Get("customer/userprofile.aspx");
        Assert.Contains($"value=\"Renamed{customer.Name}\"", profile);
        Assert.Contains("7 New Road", profile);
    }

    [Fact]
    public async Task ChangePassword_WrongOldOneAlerts_NewOneLogsIn()
    {
        var customer = await SignUp();
        using var browser = new Browser();
        await browser.Get("customer/forgetpass.aspx");
        // Changing the password needs no login, and the second post reuses the page the first one
        // returned, with its new hidden fields.
        await browser.Post("btnchangepass", ("txtemail", customer.Email), ("txtoldpass", "wrong"),
            ("txtnewpass", "new1"), ("txtreenterpass", "new1"));
        Assert.Contains("Wrong old Password", browser.Html);

        await browser.Post("btnchangepass", ("txtemail", customer.Email), ("txtoldpass", customer.Password),
            ("txtnewpass", "new1"), ("txtreenterpass", "new1"));
        Assert.Contains("Password changed successfully", browser.Html);
        using var login = await LoggedIn(customer, "new1");
        Assert.EndsWith("/customer/userhome.aspx", login.Url.AbsolutePath);
    }

    [Fact]
    public async Task LogOut_EndsTheSession()
    {
        using var browser = await LoggedIn(await SignUp());
        // Visiting WebForm1 logs out and redirects to Default.aspx; the check after it shows that
        // the session no longer opens userhome.
        await browser.Get("WebForm1.aspx");
        Assert.EndsWith("/Default.aspx", browser.Url.AbsolutePath);
        await browser.Get("customer/userhome.aspx");
        Assert.EndsWith("/customer/userlogin.aspx", browser.Url.AbsolutePath);
    }

    [Fact]
    public async Task AdminViewOrders_ShowsTheHeadersAndTheOrder()
    {
        using var admin = await AdminLoggedIn();
        var food = await AddFood(admin);
        var customer = await SignUp();
        using (var browser = await LoggedIn(customer)) await Order(browser, food);

        var orders = await admin.Get("Admin/Vieworder.aspx");
        foreach (var header in new[] { "Customer Id", "Customer Name", "Customer Mobile", "Customer Address", "Food Name", "Food Price" })
        {
            Assert.Contains($">{header}</th>", orders);
        }
        // The address cell is matched loosely with [^<]*, while the name, mobile, food and the
        // price 150 set by AddFood must appear in adjacent cells.
        Assert.Matches($"<td>{customer.Name}</td><td>{customer.Mobile}</td><td>[^<]*</td><td>{food}</td><td>150</td>", orders);
    }

    [Fact]
    public async Task AdminViewCustomers_ShowsTheNewCustomer()
    {
        var customer = await SignUp();
        using var admin = await AdminLoggedIn();
        // The customer is created before the admin logs in, so the list is loaded after the
        // sign-up is stored.
        var customers = await admin.Get("Admin/viewcustomer.aspx");
        Assert.Contains(">Customer Email</th>", customers);
        Assert.Contains($"<td>{customer.Name}</td><td>{customer.Email}</td><td>{customer.Mobile}</td>", customers);
    }
}

/*
 * Asks the EC.API service at the URL given as the first command-line argument for one customer and
 * prints the customer's ID, email and order count. It then builds a one-row item table in memory
 * and prints the friendly URL name that ItemProperties derives from that row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using RalraVan;

/// <summary>
/// Asks an EC.API service for a customer, then builds an item's friendly URL.
/// Usage: Example.exe EC_API_URL
/// </summary>
public class Program
{
    public static void Main(string[] args)
    {
        Dictionary<string, object> customerArgs = new Dictionary<string, object>();
        customerArgs.Add("CustomerID", "C-1001");
        customerArgs.Add("UserNameEmail", "zoe@example.com");
        customerArgs.Add("OrderCount", 3);

        // args[0] must be supplied, or indexing throws before any call is made. Against ECApiStub,
        // the reply table echoes these three args, so the customer read back carries the same
        // values.
        DataSet ds = API.CallForDataSet(args[0], "GetCustomer", customerArgs, true, true);
        CustomerProperties customer = CustomerProperties.Create(ds);
        Console.WriteLine("Customer " + customer.CustomerID + " <" + customer.UserNameEmail + ">, " + customer.OrderCount + " orders");

        DataTable items = new DataTable();
        items.Columns.Add("ItemID", typeof(int));
        items.Columns.Add("ItemName");
        // The name holds an ampersand and punctuation, so the printed URL name shows how SEO turns
        // such characters into a friendly form.
        DataRow item = items.Rows.Add(42, "Red Mug & Saucer!");
        Console.WriteLine("Item URL name: " + ItemProperties.Create(item).SEO.FriendlyURL);
    }
}

/*
 * Order row that holds copies of the customer's contact details and the food's name, image and
 * price, plus user_id, which the cart page filters on; f_id is nullable.
 */
namespace Foodies___Food_order.Models
{
    public class order_mst
    {
        public int o_id { get; set; }
        public string user_name { get; set; }
        public string user_email { get; set; }
        public string user_mobile { get; set; }
        public string user_address { get; set; }
        public int? f_id { get; set; }
        public string f_name { get; set; }
        public string f_image { get; set; }
        public string f_price { get; set; }
        public int user_id { get; set; }

    }
}

/*
 * Entity for one food row. The price is held as a string, and the image field holds an
 * app-relative path like the one Addfood stores.
 */
namespace Foodies___Food_order.Models
{
    public class food_item
    {
        public int f_id { get; set; }
        public string f_name { get; set; }
        public string f_detailes { get; set; }
        public string f_category { get; set; }
        public string f_image { get; set; }
        public string f_price { get; set; }
    }
}

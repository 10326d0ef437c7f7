/*
 * Customer account row holding contact details, password and address; signup supplies every field
 * except the address.
 */
namespace Foodies___Food_order.Models
{
    public class user_master
    {
        public int user_id { get; set; }
        public string user_name { get; set; }
        public string user_email { get; set; }
        public string user_mobile { get; set; }
        public string user_password { get; set; }
        public string user_address { get; set; }
    }
}

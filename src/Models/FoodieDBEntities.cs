/*
 * Entity Framework context for food items, orders and users, built from the "FoodieDBEntities"
 * connection string entry. OnModelCreating throws, so the model must come from an existing
 * database-first mapping and cannot be built by code conventions.
 */
using System.Data.Entity;
using System.Data.Entity.Infrastructure;

namespace Foodies___Food_order.Models
{
    public class FoodieDBEntities : DbContext
    {
        public FoodieDBEntities() : base("name=FoodieDBEntities")
        {
        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            throw new UnintentionalCodeFirstException();
        }

        public virtual DbSet<food_item> food_item { get; set; }
        public virtual DbSet<order_mst> order_mst { get; set; }
        public virtual DbSet<user_master> user_master { get; set; }
    }
}

/*
 * Entity Framework ObjectContext for the OrderDBContainer model. Each constructor picks a
 * connection source and turns on lazy loading. The two entity-set properties create their
 * ObjectSet on first use and cache it for the life of the context. The function wrappers run model
 * function imports that return UserAccounts_Select_Result rows. The Users page opens one context
 * per handler in a using block, so cached sets and lazy loads last only that long.
 */
namespace OrderSystem
{
    using System;
    using System.Data.Objects;
    using System.Data.EntityClient;

    public partial class OrderDBContainer : ObjectContext
    {
        /// <summary>
        /// Takes the connection string named OrderDBContainer from configuration.
        /// </summary>
        public OrderDBContainer()
            : base("name=OrderDBContainer", "OrderDBContainer")
        {
            // Related data such as a user's Addresses then loads on first access, but only while
            // this context is undisposed.
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        public OrderDBContainer(string connectionString)
            : base(connectionString, "OrderDBContainer")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        public OrderDBContainer(EntityConnection connection)
            : base(connection, "OrderDBContainer")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }


        public ObjectSet<UserAccount> UserAccounts
        {
            get
            {
                // The set is built once and then reused, so each read returns the same ObjectSet.
                if ((_UserAccounts == null))
                {
                    _UserAccounts = base.CreateObjectSet<UserAccount>("UserAccounts");
                }
                return _UserAccounts;
            }
        }
        private ObjectSet<UserAccount> _UserAccounts;

        public ObjectSet<Address> Addresses
        {
            get
            {
                if ((_Addresses == null))
                {
                    _Addresses = base.CreateObjectSet<Address>("Addresses");
                }
                return _Addresses;
            }
        }
        private ObjectSet<Address> _Addresses;

        public void AddToUserAccounts(UserAccount userAccount)
        {
            base.AddObject("UserAccounts", userAccount);
        }

        public void AddToAddresses(Address address)
        {
            base.AddObject("Addresses", address);
        }

        public ObjectResult<UserAccounts_Select_Result> UserAccounts_SelectAll()
        {

            return base.ExecuteFunction<UserAccounts_Select_Result>("UserAccounts_SelectAll");
        }

        public ObjectResult<UserAccounts_Select_Result> UserAccounts_SelectById(Nullable<int> id)
        {

            ObjectParameter idParameter;

            if (id.HasValue)
            {
                idParameter = new ObjectParameter("Id", id);
            }
            else
            {
                // With no id, a parameter with an int type and no value is sent, which reaches the
                // function as a database null instead of being left out.
                idParameter = new ObjectParameter("Id", typeof(int));
            }


            return base.ExecuteFunction<UserAccounts_Select_Result>("UserAccounts_SelectById", idParameter);
        }

    }
}

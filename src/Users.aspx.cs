/*
 * Single-page editor for user accounts. A drop-down lists users by last name, with a leading
 * blank-valued entry that means a new user. Picking an entry fills the name boxes and audit-time
 * labels. Save either inserts a row or overwrites the chosen one, and delete removes it. Each
 * handler opens its own short-lived context and rebuilds the list after changes, so the list
 * matches the database.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace OrderSystem
{
    public partial class Users : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Binding only on the first load keeps the posted-back selection, which a rebind would
            // reset.
            if (!IsPostBack)
            {
                LoadUserDropDownList();
            }
        }

        private void LoadUserDropDownList()
        {
            using (OrderDBContainer entity = new OrderDBContainer())
            {
                // Each item shows "Last, First" with the Id as its value; LastName "B" and
                // FirstName "A" give "B, A". The query runs during DataBind, inside the using
                // block while the context is open.
                ddlUsers.DataSource = from u in entity.UserAccounts
                                      orderby u.LastName
                                      select new { Name = u.LastName + ", " + u.FirstName, Id = u.Id };
                ddlUsers.DataTextField = "Name";
                ddlUsers.DataValueField = "Id";
                ddlUsers.DataBind();
                // Inserted after DataBind so the binding does not remove it; the other handlers
                // read its empty value as meaning a new user.
                ddlUsers.Items.Insert(0, new ListItem("Create New User", ""));
            }
        }

        protected void btnSave_Click(object sender, EventArgs e)
        {
            using (OrderDBContainer entity = new OrderDBContainer())
            {
                UserAccount user = new UserAccount();
                user.FirstName = txtFirstName.Text;
                user.LastName = txtLastName.Text;

                // UpdateDate is stamped on every save, while InsertDate is set only on insert.
                user.AuditFields.UpdateDate = DateTime.Now;
                if (ddlUsers.SelectedItem.Value == "")
                {
                    user.AuditFields.InsertDate = DateTime.Now;
                    entity.UserAccounts.AddObject(user);
                }
                else
                {
                    // An edit builds a fresh entity that carries the chosen Id instead of loading
                    // the row; if no row has that Id, First throws before anything is saved.
                    user.Id = Convert.ToInt32(ddlUsers.SelectedValue);
                    // The insert time is read back from the stored row, so editing keeps the
                    // original creation time whatever the page shows.
                    user.AuditFields.InsertDate = (from u in entity.UserAccounts
                                                   where u.Id == user.Id
                                                   select u.AuditFields.InsertDate).First();
                    // Attaching and then marking the entity Modified makes SaveChanges write every
                    // scalar column from this object over the stored row.
                    entity.UserAccounts.Attach(user);
                    entity.ObjectStateManager.ChangeObjectState(user, System.Data.EntityState.Modified);
                }
                entity.SaveChanges();

                // The labels show the values just saved, not values read back from the database.
                lblInserted.Text = user.AuditFields.InsertDate.ToString();
                lblUpdated.Text = user.AuditFields.UpdateDate.ToString();
                LoadUserDropDownList();
                // Reselects the saved user in the rebuilt list by its Id.
                ddlUsers.Items.FindByValue(user.Id.ToString()).Selected = true;
            }
        }

        protected void ddlUsers_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The blank entry clears the form so a new user can be entered.
            if (ddlUsers.SelectedValue == "")
            {
                txtFirstName.Text = "";
                txtLastName.Text = "";
                lblInserted.Text = "";
                lblUpdated.Text = "";
            }
            else
            {
                using (OrderDBContainer entity = new OrderDBContainer())
                {
                    int userAccountId = Convert.ToInt32(ddlUsers.SelectedValue);
                    List<UserAccount> users = (from u in entity.UserAccounts
                                               where u.Id == userAccountId
                                               select u).ToList();

                    // An Id with no matching row clears the form, the same as the blank entry.
                    if (users.Count() > 0)
                    {
                        UserAccount user = users[0];
                        txtFirstName.Text = user.FirstName;
                        txtLastName.Text = user.LastName;
                        lblInserted.Text = user.AuditFields.InsertDate.ToString();
                        lblUpdated.Text = user.AuditFields.UpdateDate.ToString();
                    }
                    else
                    {
                        txtFirstName.Text = "";
                        txtLastName.Text = "";
                        lblInserted.Text = "";
                        lblUpdated.Text = "";
                    }
                }
            }
        }

        protected void btnDelete_Click(object sender, EventArgs e)
        {
            // Nothing happens while the blank new-user entry is selected.
            if (ddlUsers.SelectedItem.Value != "")
            {
                using (OrderDBContainer entity = new OrderDBContainer())
                {
                    // Deletes by key alone: an entity that holds only the Id is attached and
                    // marked Deleted, so no read comes before the delete.
                    UserAccount user = new UserAccount();
                    user.Id = Convert.ToInt32(ddlUsers.SelectedValue);
                    entity.UserAccounts.Attach(user);
                    entity.ObjectStateManager.ChangeObjectState(user, System.Data.EntityState.Deleted);
                    entity.SaveChanges();
                    // Rebuilding the list drops the deleted user, and the fields are cleared as
                    // for a new user.
                    LoadUserDropDownList();
                    txtFirstName.Text = "";
                    txtLastName.Text = "";
                    lblInserted.Text = "";
                    lblUpdated.Text = "";
                }
            }
        }
    }
}

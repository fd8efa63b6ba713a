/*
 * Runs a page for creating, editing and deleting user accounts, each picked from a drop-down list.
 * The list is filled on the first request, and picking an entry loads that account's names and
 * audit dates. Save inserts a new row when the blank "Create New User" item is selected; otherwise
 * it overwrites the chosen row by attaching an entity built from the form. Delete attaches an
 * entity that holds only the Id and marks it deleted. Each handler opens and disposes its own
 * container, and after Save or Delete the list is rebuilt.
 */
using System;
using System.Data.SqlClient;
using System.Web.UI;
using System.Linq;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Collections.Generic;

namespace OrderSystem
{
    public partial class UsersSP : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Binding only on the first request means a postback does not rebind the list over the
            // user's current selection.
            if (!IsPostBack)
            {
                LoadUserDropDownList();
            }
        }

        private void LoadUserDropDownList()
        {
            using (var dc = new OrderDBContainer())
            {
                // Entries sort by last name only; a row with LastName "Lee" and FirstName "Kim"
                // shows as "Lee, Kim" and carries its Id as the item value.
                ddlUsers.DataSource = dc.UserAccounts_SelectAll()
                  .OrderBy(u => u.LastName)
                  .Select(u => new { Name = u.LastName + ", " + u.FirstName, Id = u.Id });

                ddlUsers.DataTextField = "Name";
                ddlUsers.DataValueField = "Id";
                ddlUsers.DataBind();
                // This runs after DataBind so binding does not replace it; its empty value is the
                // marker that Save, Delete and the selection handler read as "no existing
                // account".
                ddlUsers.Items.Insert(0, new ListItem("Create New User", ""));
            }
        }

        protected void btnSave_Click(object sender, EventArgs e)
        {
            using (var dc = new OrderDBContainer())
            {
                var newUserAccount = new UserAccount();

                newUserAccount.FirstName = txtFirstName.Text;
                newUserAccount.LastName = txtLastName.Text;
                // UpdateDate is set on both paths, while InsertDate is set separately in each
                // branch below.
                newUserAccount.AuditFields.UpdateDate = System.DateTime.Now;

                if (ddlUsers.SelectedItem.Value == "")
                {
                    //Inserting new user account
                    newUserAccount.AuditFields.InsertDate = System.DateTime.Now;
                    dc.UserAccounts.AddObject(newUserAccount);
                }
                else
                {
                    //Updating existing user account
                    newUserAccount.Id = Convert.ToInt32(ddlUsers.SelectedValue);

                    //Preserve original insert date
                    newUserAccount.AuditFields.InsertDate = dc.UserAccounts_SelectById(newUserAccount.Id)
                        .First().AuditFields_InsertDate;

                    //Attach existing user account to container, then mark it for updating
                    dc.UserAccounts.Attach(newUserAccount);
                    // Every column is marked modified, so the row is overwritten with the names
                    // from the text boxes and the insert date read back from the stored row.
                    dc.ObjectStateManager.ChangeObjectState(newUserAccount, System.Data.EntityState.Modified);
                }

                //Save Changes to Database
                dc.SaveChanges();

                // In the insert branch these show the times just assigned; in the update branch
                // InsertDate is the stored value read back.
                lblInserted.Text = newUserAccount.AuditFields.InsertDate.ToString();
                lblUpdated.Text = newUserAccount.AuditFields.UpdateDate.ToString();

                //Refresh Dropdown List
                LoadUserDropDownList();

                //Set Dropdown Value to edited/saved record
                ddlUsers.Items.FindByValue(newUserAccount.Id.ToString()).Selected = true;
            }
        }

        protected void ddlUsers_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (ddlUsers.SelectedValue == "")
            {
                txtFirstName.Text = "";
                txtLastName.Text = "";
                lblInserted.Text = "";
                lblUpdated.Text = "";
            }
            else
            {
                using (var dc = new OrderDBContainer())
                {

                    // The selected value is the Id bound in LoadUserDropDownList.
                    int selectedID = Convert.ToInt32(ddlUsers.SelectedValue);

                    var userAccounts = dc.UserAccounts_SelectById(selectedID);

                    // The fields are cleared first, so an Id with no matching row leaves them
                    // blank; if several rows come back, the last one wins.
                    txtFirstName.Text = "";
                    txtLastName.Text = "";
                    lblInserted.Text = "";
                    lblUpdated.Text = "";

                    foreach (UserAccounts_Select_Result u in userAccounts)
                    {
                        txtFirstName.Text = u.FirstName;
                        txtLastName.Text = u.LastName;
                        lblInserted.Text = u.AuditFields_InsertDate.ToString();
                        lblUpdated.Text = u.AuditFields_UpdateDate.ToString();
                    }

                }
            }
        }

        protected void btnDelete_Click(object sender, EventArgs e)
        {
            using (var dc = new OrderDBContainer())
            {
                if (ddlUsers.SelectedItem.Value != "")
                {
                    //Deleting existing user account
                    UserAccount deleteUserAccount = new UserAccount();
                    // The stub carries only the key, so no row is loaded before deleting.
                    deleteUserAccount.Id = Convert.ToInt32(ddlUsers.SelectedValue);

                    //Attach existing user account to container, then mark it for deletion
                    dc.UserAccounts.Attach(deleteUserAccount);
                    // Marking the attached stub as Deleted makes SaveChanges remove the row that
                    // matches its Id.
                    dc.ObjectStateManager.ChangeObjectState(deleteUserAccount, System.Data.EntityState.Deleted);

                    //Save Changes to Database
                    dc.SaveChanges();

                    //Refresh Dropdown List
                    LoadUserDropDownList();

                    // The fields are cleared so the form no longer shows the deleted account's
                    // data.
                    txtFirstName.Text = "";
                    txtLastName.Text = "";
                    lblInserted.Text = "";
                    lblUpdated.Text = "";

                }
            }
        }
    }
}

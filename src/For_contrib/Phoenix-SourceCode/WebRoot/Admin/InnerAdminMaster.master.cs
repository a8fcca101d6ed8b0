/*
 * Hosts the admin toolbar and heading label, passing each button click to the content page through
 * IButtonEvents. Every content page using this master must implement that interface, or the cast
 * fails.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using MVPClassLib.Presenters;

public class Admin_InnerAdminMaster : System.Web.UI.MasterPage
{
    #region Controls
    /// <summary>
    /// Content pages find this label by its ID to set their heading.
    /// </summary>
    protected Label lblPageHEading;
    protected Button btnAdd;
    protected Button btnEdit;
    protected Button btnDelete;
    protected Button btnSave;
    protected Button btnCancel;
    #endregion
    #region Control Events
    /// <summary>
    /// The return values of the page handlers are ignored here.
    /// </summary>
    protected void btnAdd_Click(object sender, EventArgs e)
    {
        ((IButtonEvents)Page).AddButtonClicked();
    }

    protected void btnEdit_Click(object sender, EventArgs e)
    {
        ((IButtonEvents)Page).EditButtonClicked();
    }

    protected void btnDelete_Click(object sender, EventArgs e)
    {
        ((IButtonEvents)Page).DeleteButtonClicked();
    }

    protected void btnSave_Click(object sender, EventArgs e)
    {
        ((IButtonEvents)Page).SaveButtonClicked();
    }

    protected void btnCancel_Click(object sender, EventArgs e)
    {
        ((IButtonEvents)Page).CancelButtonClicked();
    }
    #endregion
}

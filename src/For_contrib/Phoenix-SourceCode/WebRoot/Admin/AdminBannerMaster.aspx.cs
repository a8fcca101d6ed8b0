/*
 * Lists banners in a grid on first load and sends the master page's Add button to the banner
 * editor. The other toolbar actions do nothing and return false. First load also caches the
 * website page list in session under dtPageMaster.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using AlravanMVP.General;
using MVPClassLib.General;
using MVPClassLib.Presenters;

public class Admin_AdminBannerMaster : System.Web.UI.Page, IButtonEvents
{
    #region Controls
    protected GridView grdBanner;
    #endregion
    #region Instance Declarations
    /// <summary>
    /// Each page instance builds its own data access from the DBServer and DBCredential app
    /// settings.
    /// </summary>
    private AdminCommonFunctions AdObjComm = new AdminCommonFunctions(new DataAccess("DBServer", "DBCredential"));
    #endregion
    #region Page Events
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            StateManager.SaveState("dtPageMaster", AdObjComm.GetWebsitePageMaster());
            grdBanner.DataSource = AdObjComm.GetBannerMaster();
            grdBanner.DataBind();
            Label lblPageHeading = ((Label)Master.FindControl("lblPageHEading"));
            lblPageHeading.Text = "Banner Master";
        }
    }
    #endregion
    #region IButtonEvents Members

    public bool AddButtonClicked()
    {
        // Redirect ends the response here, so the return value is never seen by the caller.
        Response.Redirect("AddBanner.aspx?BannerID=0&WebPageID=0&ProdID=0");
        return true;
    }

    public bool EditButtonClicked()
    {
        return false;
    }

    public bool DeleteButtonClicked()
    {
        return false;
    }

    public bool SaveButtonClicked()
    {
        return false;
    }

    public bool CancelButtonClicked()
    {
        return false;
    }

    #endregion
}

/*
 * An admin page for adding or editing a banner: its page type, category, tooltip, active flag,
 * banner image and background image. On first load it fills the page-type and category lists from
 * the query string and state. When BannerID is nonzero it loads the existing banner's values,
 * either straight from AdminCommonFunctions or through a BannerDetailsPresenter built with true,
 * and then locks the inputs until Edit is clicked. Every request ends by building a
 * BannerDetailsPresenter with false, and that is the instance Save uses. The view properties read
 * controls, query-string values and StateManager entries, and the presenter works through them.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.IO;
using AlravanMVP.Presenters;
using AlravanMVP.General;
using MVPClassLib.General;
using AlravanMVP.View;
using MVPClassLib.Presenters;

public class Admin_AddBanner : System.Web.UI.Page, IButtonEvents, IBannerDetailsView
{
    #region Controls
    protected Label lblPageType;
    protected DropDownList ddlPageType;
    protected Label lblCategory;
    protected DropDownList ddlCategory;
    protected Label lbltooltip;
    protected TextBox txttooltip;
    protected Label lbltitle;
    protected FileUpload FileUpload1;
    protected Label lblimage;
    protected ImageButton imgbtn1;
    protected Label lblImageFile;
    protected Label lblerror;
    protected FileUpload FileUpload2;
    protected Label Label2;
    protected ImageButton ImageButton1;
    protected Label lblBackground;
    protected Label lbllefterror;
    protected CheckBox ChkActivate;
    protected Label Label1;
    protected Image imgBackground;
    protected Image ImgBanner;
    #endregion
    #region Instance Declarations
    /// <summary>
    /// Message object handed out and replaced through the errorMessage property.
    /// </summary>
    Message ErrMsg = new Message();
    /// <summary>
    /// Serves the direct banner lookup on first load and the category data behind dsBanner.
    /// </summary>
    private AdminCommonFunctions AdObjComm = new AdminCommonFunctions(new DataAccess("DBServer", "DBCredential"));
    /// <summary>
    /// Reassigned at the end of every Page_Load, so it is never null when a button handler runs
    /// after load.
    /// </summary>
    BannerDetailsPresenter _BDP;
    #endregion
    #region Page Events
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            this.FillPageMaster();
            this.FillCategory();
            // A nonzero BannerID means an existing banner: its values are loaded and the inputs
            // are disabled.
            if (MVPClassLib.General.Util.String2Int(Request.QueryString["BannerID"].ToString()) != 0)
            {
                if (MVPClassLib.General.Util.String2Int(Request.QueryString["ProdID"].ToString()) == 0)
                {
                    // Positional index 0 is used, so BannerID must be the first query-string
                    // parameter for this lookup to fetch the right row.
                    DataTable dtBannerDetails = AdObjComm.GetBannerMasterByBannerId(Util.String2Int(Request.QueryString[0]));
                    if (dtBannerDetails.Rows.Count > 0)
                    {
                        txttooltip.Text = dtBannerDetails.Rows[0]["BannerToolTip"].ToString();
                        ChkActivate.Checked = Util.String2Bool(dtBannerDetails.Rows[0]["IsActive"].ToString());
                        lblBackground.Text = dtBannerDetails.Rows[0]["BackgroundImage"].ToString();
                        lblImageFile.Text = dtBannerDetails.Rows[0]["BannerImage"].ToString();
                        // Both images point into ~/Upload/Banners/, the same folder UploadBg and
                        // UploadBannerImg save into.
                        imgBackground.ImageUrl = "~/Upload/Banners/" + dtBannerDetails.Rows[0]["BackgroundImage"].ToString();
                        ImgBanner.ImageUrl = "~/Upload/Banners/" + dtBannerDetails.Rows[0]["BannerImage"].ToString();
                    }
                    else
                    {
                        // No row for that id: the fields are blanked rather than left at their
                        // defaults.
                        txttooltip.Text = "";
                        ChkActivate.Checked = false;
                        imgBackground.ImageUrl = "";
                        ImgBanner.ImageUrl = "";
                    }
                }
                else
                {
                    // The image URLs below are built from whatever the BackgroundImage and
                    // BannerImage labels hold once this constructor has run.
                    _BDP = new BannerDetailsPresenter(this, new DataAccess("DBServer", "DBCredential"), true);
                    imgBackground.ImageUrl = "~/Upload/Banners/" + this.BackgroundImage;
                    ImgBanner.ImageUrl = "~/Upload/Banners/" + this.BannerImage;
                }
                // Inputs stay read-only until EditButtonClicked re-enables them.
                EnableDisableControl(false);
            }
            // Looks up the heading label on the master page by the id "lblPageHEading".
            Label lblPageHeading = ((Label)Master.FindControl("lblPageHEading"));
            lblPageHeading.Text = "Add Banner";
        }
        _BDP = new BannerDetailsPresenter(this, new DataAccess("DBServer", "DBCredential"), false);
    }
    #endregion
    #region User Defined Functions
    private void FillCategory()
    {
        // Index 2 is read by position, the same value ProductId uses. Zero disables category
        // selection.
        if (MVPClassLib.General.Util.String2Int(Request.QueryString[2].ToString()) == 0)
        {
            ddlCategory.Enabled = false;
        }
        else
        {
            // Each read of dsBanner queries categories again for the page type currently selected.
            ddlCategory.DataSource = this.dsBanner.Tables[0];
            ddlCategory.DataTextField = "Category";
            ddlCategory.DataValueField = "ProductId";
            ddlCategory.DataBind();
            ddlCategory.Items.Insert(0, new ListItem("-Select-", "0"));
            ddlCategory.Enabled = true;
        }
    }
    #endregion
    #region Control Events
    protected void ddlPageType_SelectedIndexChanged(object sender, EventArgs e)
    {
        // If the result for the new page type holds more than one table, its first table is bound.
        // Otherwise the category is reset to "0" and disabled.
        if (dsBanner.Tables.Count > 1)
        {
            ddlCategory.DataSource = this.dsBanner.Tables[0];
            ddlCategory.DataTextField = "Category";
            ddlCategory.DataValueField = "ProductId";
            ddlCategory.DataBind();
            ddlCategory.Items.Insert(0, new ListItem("-Select-", "0"));
            ddlCategory.Enabled = true;
        }
        else
        {
            ddlCategory.SelectedValue = "0";
            ddlCategory.Enabled = false;
        }
    }
    #endregion
    #region IButtonEvents Members

    public bool AddButtonClicked()
    {
        // Clears every field for a new entry. It returns false, unlike the other handlers.
        this.txttooltip.Text = "";
        this.lblImageFile.Text = "";
        this.lblBackground.Text = "";
        this.ChkActivate.Checked = false;
        this.imgBackground.ImageUrl = "";
        this.ImgBanner.ImageUrl = "";
        ddlPageType.SelectedValue = "0";
        ddlCategory.SelectedValue = "0";
        return false;
    }

    public bool EditButtonClicked()
    {
        EnableDisableControl(true);
        return true;
    }

    public bool DeleteButtonClicked()
    {
        return true;
    }

    public bool SaveButtonClicked()
    {
        // The uploads run first so the labels hold the new file names before _BDP.Save reads
        // BannerImage and BackgroundImage. On a failed save the page stays where it is.
        this.UploadBannerImg();
        this.UploadBg();
        if (_BDP.Save())
        {
            Response.Redirect("AdminBannerMaster.aspx");
        }
        return true;
    }

    private void UploadBg()
    {
        // Only .jpg, .gif, .bmp, .jpeg and .png are accepted, compared in lower case: "Sky.PNG"
        // gives ".png" and is saved as Sky.PNG. A rejected file shows lbllefterror and leaves the
        // previous file name in the label.
        if (FileUpload2.HasFile == true)
        {
            string extn = Path.GetExtension(FileUpload2.FileName).ToLower();
            if (extn == ".jpg" || extn == ".gif" || extn == ".bmp" || extn == ".jpeg" || extn == ".png")
            {
                string File = Path.GetFileName(FileUpload2.FileName);
                this.lblBackground.Text = File;
                FileUpload2.SaveAs(Server.MapPath("~/Upload/Banners/") + this.lblBackground.Text);
            }
            else
            {
                this.lbllefterror.Visible = true;
            }
        }
    }
    private void UploadBannerImg()
    {
        // Same rules as UploadBg, for the banner image. A rejected extension shows lblerror
        // instead.
        if (FileUpload1.HasFile == true)
        {
            string extn = Path.GetExtension(FileUpload1.FileName).ToLower();
            if (extn == ".jpg" || extn == ".gif" || extn == ".bmp" || extn == ".jpeg" || extn == ".png")
            {
                string File = Path.GetFileName(FileUpload1.FileName);
                this.lblImageFile.Text = File;
                FileUpload1.SaveAs(Server.MapPath("~/Upload/Banners/") + this.lblImageFile.Text);
            }
            else
            {
                this.lblerror.Visible = true;
            }
        }
    }

    public bool CancelButtonClicked()
    {
        // Response.Redirect(string) ends the response, so the return below is not reached.
        Response.Redirect("AdminBannerMaster.aspx");
        return true;
    }

    #endregion

    #region IBannerDetailsView Members
    public bool Activate
    {
        get
        {
            return ChkActivate.Checked;
        }
        set
        {
            ChkActivate.Checked = value;
        }
    }

    public int BannerID
    {
        get
        {
            // Parses query-string index 0 directly with Convert.ToInt32. The setter discards its
            // value.
            return Convert.ToInt32(Request.QueryString[0].ToString());
        }
        set
        {
        }
    }

    public string BannerImage
    {
        get
        {
            // The label stores only the file name, which keeps it across postbacks for validateUI
            // and Save.
            return this.lblImageFile.Text;
        }
        set
        {
            this.lblImageFile.Text = value;
        }
    }

    public string BannerTooltip
    {
        get
        {
            return this.txttooltip.Text;
        }
        set
        {
            this.txttooltip.Text = value;
        }
    }

    public int WebsitePageMasterId
    {
        get
        {
            // Returns the selected page type only when a WebPageId parameter is present and
            // non-empty, otherwise 0. Query-string keys ignore case, so this is the same key
            // FillPageMaster reads as "WebPageID".
            if (!string.IsNullOrEmpty(Request.QueryString["WebPageId"]))
            {
                return MVPClassLib.General.Util.String2Int(this.ddlPageType.SelectedItem.Value);
            }
            else
            {
                return 0;
            }
        }
        set
        {
            this.ddlPageType.SelectedValue = value.ToString();
        }
    }

    public DataSet dsBanner
    {
        get
        {
            // The getter fetches from the database, saves the result to state and reads it back,
            // so every access reflects the current ddlPageType selection.
            MVPClassLib.General.StateManager.SaveState("dsBanner", AdObjComm.GetCategoryMaster(MVPClassLib.General.Util.String2Int(ddlPageType.SelectedValue)));
            return MVPClassLib.General.StateManager.GetState<DataSet>("dsBanner");
        }
        set
        {
            MVPClassLib.General.StateManager.SaveState("dsBanner", value);
        }
    }

    public DataTable dtPageMaster
    {
        get
        {
            // Returns whatever StateManager holds under "dtPageMaster"; FillPageMaster binds it as
            // the page-type list.
            StateManager.Exist("dtPageMaster");
            return StateManager.GetState<DataTable>("dtPageMaster");
        }
        set
        {
            StateManager.SaveState("dtPageMaster", value);
        }
    }
    /// <summary>
    /// Nothing to reset; kept as an empty body.
    /// </summary>
    public void ClearVariables()
    {
    }
    #endregion
    #region IView Members

    public int KeyId
    {
        // The presenter's key is the banner id from the query string.
        get { return BannerID; }
    }

    public int UserId
    {
        get
        {
            // Always 0, and the setter discards its value.
            return 0;
        }
        set
        {

        }
    }

    public MVPClassLib.General.Message errorMessage
    {
        get
        {
            return ErrMsg;
        }
        set
        {
            ErrMsg = value;
        }
    }

    #endregion
    private void FillPageMaster()
    {
        // The selection comes from the WebPageID parameter, so that value must match an item in
        // dtPageMaster.
        ddlPageType.DataSource = dtPageMaster;
        ddlPageType.DataTextField = "Page";
        ddlPageType.DataValueField = "WebsitePageMasterId";
        ddlPageType.DataBind();
        ddlPageType.SelectedValue = Request.QueryString["WebPageID"].ToString();
    }
    private void EnableDisableControl(bool Bval)
    {
        // Turns the editable inputs on or off together. The image buttons are not touched.
        txttooltip.Enabled = Bval;

        FileUpload1.Enabled = Bval;
        FileUpload2.Enabled = Bval;
        ChkActivate.Enabled = Bval;
        ddlPageType.Enabled = Bval;
        ddlCategory.Enabled = Bval;
    }
    #region IView Members

    public bool validateUI()
    {
        // The checks run in order and stop at the first failure, which gets an alert.
        // SelectedIndex 0 (the first item) and -1 (nothing selected) both fail.
        if (ddlPageType.SelectedIndex <= 0)
        {
            ScriptManager.RegisterStartupScript(this, this.GetType(), "", "alert('Please select Page Type');", true);
            return false;
        }
        if (txttooltip.Text == "")
        {
            ScriptManager.RegisterStartupScript(this, this.GetType(), "", "alert('Please Enter Toottip');", true);
            return false;
        }
        // The labels are checked rather than the upload controls, so a file name loaded earlier or
        // uploaded on a previous save counts as present.
        if (lblImageFile.Text == "")
        {
            ScriptManager.RegisterStartupScript(this, this.GetType(), "", "alert('Please upload Image');", true);
            return false;
        }
        if (lblBackground.Text == "")
        {
            ScriptManager.RegisterStartupScript(this, this.GetType(), "", "alert('Please upload Background Image');", true);
            return false;
        }
        return true;
    }
    #endregion

    #region IBannerDetailsView Members

    public string BackgroundImage
    {
        get
        {
            return this.lblBackground.Text;
        }
        set
        {
            this.lblBackground.Text = value;
        }
    }

    #endregion

    #region IBannerDetailsView Members


    public int ProductId
    {
        get
        {
            // A nonzero third query-string value wins: "5" returns 5. With "0" the selected
            // category value is used instead.
            if (MVPClassLib.General.Util.String2Int(Request.QueryString[2]) != 0)
            {
                return Convert.ToInt32(Request.QueryString[2].ToString());
            }
            else
            {
                return MVPClassLib.General.Util.String2Int(ddlCategory.SelectedItem.Value);
            }
        }
        set
        {
            // The setter computes a value in either branch and discards it, so assignments have no
            // effect.
            if (MVPClassLib.General.Util.String2Int(Request.QueryString[2]) != 0)
            {
                Convert.ToInt32(Request.QueryString[2].ToString());
            }
            else
            {
                MVPClassLib.General.Util.String2Int(ddlCategory.SelectedItem.Value);
            }
        }
    }

    #endregion
}

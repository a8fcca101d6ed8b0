/*
 * Declares the banner form state the presenter reads and writes, on top of the general view
 * contract of key, user, error message and validation.
 */
using System;
using System.Data;
using MVPClassLib.Presenters;

namespace AlravanMVP.View
{
    public interface IBannerDetailsView : IView
    {
        bool Activate { get; set; }
        int BannerID { get; set; }
        string BannerImage { get; set; }
        string BannerTooltip { get; set; }
        int WebsitePageMasterId { get; set; }
        DataSet dsBanner { get; set; }
        DataTable dtPageMaster { get; set; }
        void ClearVariables();
        string BackgroundImage { get; set; }
        int ProductId { get; set; }
    }
}

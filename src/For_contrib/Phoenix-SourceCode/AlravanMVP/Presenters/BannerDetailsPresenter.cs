/*
 * Moves one banner's fields between a detail view and the database. Construction can load the
 * banner named by the view's BannerID into the view's properties. Save writes them back through an
 * insert or update procedure once the view validates.
 */
using System;
using System.Data;
using AlravanMVP.General;
using AlravanMVP.View;
using MVPClassLib.General;

namespace AlravanMVP.Presenters
{
    public class BannerDetailsPresenter
    {
        #region Instance Declarations
        private IBannerDetailsView _View;
        private DataAccess _Data;
        #endregion
        public BannerDetailsPresenter(IBannerDetailsView view, DataAccess data, bool load)
        {
            _View = view;
            _Data = data;
            // With load true, BannerID must already be readable from the view.
            if (load)
            {
                this.LoadBanner();
            }
        }
        #region User Defined Functions
        private void LoadBanner()
        {
            DataTable dtBanner = new AdminCommonFunctions(_Data).GetBannerMasterByBannerId(_View.BannerID);
            // No rows leaves the view's properties unchanged.
            if (dtBanner.Rows.Count > 0)
            {
                _View.BannerTooltip = dtBanner.Rows[0]["BannerToolTip"].ToString();
                // Text other than True/False, such as 1, reads as inactive.
                _View.Activate = Util.String2Bool(dtBanner.Rows[0]["IsActive"].ToString());
                _View.BannerImage = dtBanner.Rows[0]["BannerImage"].ToString();
                _View.BackgroundImage = dtBanner.Rows[0]["BackgroundImage"].ToString();
            }
        }

        public bool Save()
        {
            if (_View.validateUI())
            {
                // ID 0 means insert. Update passes the ID first, and the arguments follow each
                // procedure's parameter order.
                if (_View.BannerID == 0)
                {
                    _Data.ExecuteProcedure("InsertBannerMaster", _View.WebsitePageMasterId, _View.ProductId, _View.BannerTooltip, _View.BannerImage, _View.BackgroundImage, _View.Activate);
                }
                else
                {
                    _Data.ExecuteProcedure("UpdateBannerMaster", _View.BannerID, _View.WebsitePageMasterId, _View.ProductId, _View.BannerTooltip, _View.BannerImage, _View.BackgroundImage, _View.Activate);
                }
                return true;
            }
            return false;
        }
        #endregion
    }
}

/*
 * Wraps banner-related stored procedure reads behind named methods, each passing its argument to
 * the DataAccess instance given at construction and returning what it fills.
 */
using System;
using System.Data;
using MVPClassLib.General;

namespace AlravanMVP.General
{
    public class AdminCommonFunctions
    {
        #region Instance Declarations
        private DataAccess _Data;
        #endregion
        public AdminCommonFunctions(DataAccess data)
        {
            _Data = data;
        }
        #region Banner Master
        public DataTable GetBannerMaster()
        {
            return _Data.GetDataTable("GetBannerMaster");
        }

        public DataTable GetBannerMasterByBannerId(int bannerId)
        {
            // The bannerId becomes the procedure's only positional parameter, @p0.
            return _Data.GetDataTable("GetBannerMasterByBannerId", bannerId);
        }

        public DataTable GetWebsitePageMaster()
        {
            return _Data.GetDataTable("GetWebsitePageMaster");
        }

        /// <summary>
        /// Returns a DataSet rather than a table, so every result set the procedure yields is kept.
        /// </summary>
        public DataSet GetCategoryMaster(int pageId)
        {
            return _Data.GetDataSet("GetCategoryMaster", pageId);
        }
        #endregion
    }
}

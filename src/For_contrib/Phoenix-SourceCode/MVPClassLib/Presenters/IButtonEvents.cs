/*
 * Lets a master page forward its toolbar button clicks to the content page.
 */
using System;

namespace MVPClassLib.Presenters
{
    public interface IButtonEvents
    {
        bool AddButtonClicked();
        bool EditButtonClicked();
        bool DeleteButtonClicked();
        bool SaveButtonClicked();
        bool CancelButtonClicked();
    }
}

/*
 * Declares the key, user, error message and validation members every view provides.
 */
using System;
using MVPClassLib.General;

namespace MVPClassLib.Presenters
{
    public interface IView
    {
        int KeyId { get; }
        int UserId { get; set; }
        Message errorMessage { get; set; }
        bool validateUI();
    }
}

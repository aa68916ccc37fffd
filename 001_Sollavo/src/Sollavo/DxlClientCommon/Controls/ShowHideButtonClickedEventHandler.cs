/*
 * Same shape as System.EventHandler but a distinct type, so neither converts implicitly to the
 * other.
 */
using System;

namespace  Sollavo.DxlClientCommon.Controls
{
    public delegate void ShowHideButtonClickedEventHandler(System.Object sender, System.EventArgs e);
}

/*
 * Answers the MSHTML IDocHostUIHandler callbacks for a hosted document, mostly by doing nothing.
 * Its main job is GetExternal, which returns the object given to the constructor so page script
 * can reach it through window.external. ShowContextMenu and TranslateUrl throw a COMException
 * carrying HRESULT 1, S_FALSE, instead of returning S_OK, so MSHTML keeps its default context menu
 * and leaves URLs untranslated. Methods with empty bodies return S_OK through COM interop.
 */
using System;
using Interop.MSHtmMst;

namespace Jalnora.ReverseEngineering.Controls
{
    public class ExternalObjectEventHandler : IDocHostUIHandler
    {
        private object external;

        public ExternalObjectEventHandler(object ext)
        {
            external = ext;
        }

        #region IDocHostUIHandler Members

        public void EnableModeless(int fEnable)
        {

        }

        public void FilterDataObject(IDataObject pDO, out IDataObject ppDORet)
        {
            // A null output data object tells MSHTML there is no replacement, so the original is
            // used.
            ppDORet = null;
        }

        public void GetDropTarget(IDropTarget pDropTarget, out IDropTarget ppDropTarget)
        {
            // A null drop target keeps MSHTML's own drop handling.
            ppDropTarget = null;
        }

        public void GetExternal(out object ppDispatch)
        {
            ppDispatch = external;
        }

        public void GetHostInfo(ref _DOCHOSTUIINFO pInfo)
        {

        }

        public void GetOptionKeyPath(out string pchKey, uint dw)
        {
            pchKey = null;
        }

        public void ShowContextMenu(uint dwID, ref tagPOINT ppt, object pcmdtReserved, object pdispReserved)
        {
            System.Runtime.InteropServices.COMException ex = new System.Runtime.InteropServices.COMException("", 1);
            throw ex;
        }

        // se retorn S_OK o que esta ai sera exibido
        public void ShowUI(uint dwID, IOleInPlaceActiveObject pActiveObject, IOleCommandTarget pCommandTarget, IOleInPlaceFrame pFrame, IOleInPlaceUIWindow pDoc)
        {
            
        }

        public void TranslateAccelerator(ref tagMSG lpmsg, ref Guid pguidCmdGroup, uint nCmdID)
        {
            
        }

        public void TranslateUrl(uint dwTranslate, ref ushort pchURLIn, IntPtr ppchURLOut)
        {
            System.Runtime.InteropServices.COMException ex = new System.Runtime.InteropServices.COMException("", 1);
            throw ex;
        }

        public void UpdateUI()
        {
            
        }

        #endregion

        #region IDocHostUIHandler Members


        public void ResizeBorder(ref tagRECT prcBorder, IOleInPlaceUIWindow pUIWindow, int fRameWindow)
        {
            
        }

        #endregion

        #region IDocHostUIHandler Members


        public void OnFrameWindowActivate(int fActivate)
        {
            
        }

        #endregion

        #region IDocHostUIHandler Members

        public void OnDocWindowActivate(int fActivate)
        {
            
        }

        #endregion


        #region IDocHostUIHandler Members

        public void HideUI()
        {
            
        }
        #endregion
    }
}

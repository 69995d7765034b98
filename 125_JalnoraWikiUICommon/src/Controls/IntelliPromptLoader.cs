/*
 * Fills an IntelliPrompt list with the objects of one type and turns the user's choice back into a
 * name. Load picks the candidate objects, adds a <New Prefix> entry for creatable types and gives
 * each object an icon. GetResult later reads the selection and, for a <New ...> entry, runs the
 * matching creation dialog, which rewrites the item's text to the new object's name or to empty.
 * Load must run before GetResult, because GetResult only sees items already in the control.
 */
using System;
using System.Collections.Generic;

using Jalnora.Architecture.Common;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Packages.Elderen;
using Jalnora.Architecture.Common.Packages;
using CaldaTro.Common.Objects;
using Jalnora.Architecture.UI.Framework.Services;
using CaldaTro.Common.Wiki;
using CaldaTro.UI.Common.TypeEditors;
using CaldaTro.Common.Dialogs;
using System.Drawing;
using System.Windows.Forms;
using Jalnora.Common.Helpers;
using Jalnora.Common;
using Jalnora.Common.Helpers.Threading;
using Jalnora.Common.Controls;
using Jalnora.Common.Helpers.IO;
using Image = CaldaTro.Common.Objects.Image;

namespace Jalnora.Wiki.UI.Common.Controls
{
    public class IntelliPromptLoader
    {
        /// <summary>
        /// Convenience overload that searches from the model's root module.
        /// </summary>
        public static void Load(IntelliPrompt control, KBModel model, KBObjectDescriptor desc)
        {
            Load(control, model, model.RootModule, desc);
        }


        public static void Load(IntelliPrompt control, KBModel model, Module module, KBObjectDescriptor desc)
        {

            Bitmap moduleIcon = PackageManager.Manager.GetKBObjectDescriptor(module).Icon.ToBitmap();

            IEnumerable<KBObject> objs;
            // When the descriptor carries the NotAssociated flag, every object of the type in the
            // model is listed; otherwise only members of the given module are.
            if ((desc.ModuleAssociation & ModuleAssociation.NotAssociated) == ModuleAssociation.NotAssociated)
            {
                
                objs = model.Objects.GetAll(desc.Id);
               
            }
            else
            {
                objs = module.GetMembers(desc.Id, KBObjectClasses.Module);
            }

            Bitmap objIcon = desc.Bitmap;

            

            if (KBObjectTypeMapper.IsCreatable(desc.Id))
            {
                control.Items.Add(new IntelliPromptItem(string.Format("<New {0}>", desc.Prefix), objIcon));
            }

            // Saves the descriptor bitmap so ordinary objects can be reset to it after an image or
            // file item has replaced objIcon.
            Bitmap langCode = objIcon;

            foreach (KBObject obj in objs)
            {
                // Module entries get the module descriptor's icon, loaded once before the loop.
                if (obj.Type == KBObjectClasses.Module)
                {
                    objIcon = moduleIcon;
                }
                else
                {

                    if (obj.Type == typeof(Image).GUID)
                    {
                        using (ImageWrapper tempIcon = ((Image)obj).GetImage().Image.GetImage())
                        {
                            System.Drawing.Image icon = tempIcon.IsEmpty ? desc.Bitmap : tempIcon.Image;

                            // Each side is clamped to 45 pixels on its own, so the aspect ratio is
                            // not kept. A 120x30 image becomes 45x30, and a 100x200 one becomes
                            // 45x45.
                            int w = icon.Width < 45 ? icon.Width : 45;
                            int h = icon.Height < 45 ? icon.Height : 45;


                            
                            
                            // new Bitmap copies the scaled pixels, so the thumbnail stays valid
                            // after the using block disposes the wrapper.
                            objIcon = new Bitmap(icon, w, h);                

                        }

                        // Any image entry raises the row height for the whole control to fit the
                        // thumbnails.
                        control.ItemHeight = 40;
                    }
                    else if (obj.Type == typeof(WikiFileKBObject).GUID)
                    {
                        string fileName = ((WikiFileKBObject)obj).BlobPart.GetPropertyValue("FileName").ToString();
                        System.Drawing.Icon icon = CaldaTro.Common.Controls.IconsCache.Instance.GetIcon(fileName);
                        if (icon != null)
                        {
                            objIcon = icon.ToBitmap();
                        }

                    }
                    else
                    {
                        objIcon = langCode;
                    }
                }



                control.AddItem(new IntelliPromptItem(obj.Name, objIcon));
            }

        }

        public static string GetResult(KnowledgeBase kb, IntelliPrompt control)
        {
            // Returns null when nothing is selected or the selection is not an IntelliPromptItem.
            IntelliPromptItem item = control.SelectedItem as IntelliPromptItem;
            if (item == null)
            {
                return null;
            }
            

            if (item.Text.StartsWith("<New"))
            {
                ProccessNewObject(kb, item);
            }

            // After creation this is the new name, or an empty string if the dialog was cancelled
            // or creation failed. An unrecognised <New ...> entry returns its own text unchanged.
            return item.Text;
        }

        private static void ProccessNewObject(KnowledgeBase kb, IntelliPromptItem item)
        {
            // Item text has the form <New Prefix>, so the second space-separated word is Prefix>.
            // Dropping its last character leaves, for example, Image or File.
            string objName = item.Text.Split(' ')[1];

            objName = objName.Substring(0, objName.Length - 1);

            switch (objName)
            {
            
                case "Image":

                    using (ImportImageFromFile dlg = new ImportImageFromFile())
                    {
                        // The dialog works on the knowledge base's design model, and
                        // CreateFromFile later receives it as dlg.Model.
                        dlg.Model = kb.DesignModel;
                        if (dlg.ShowDialog(UIServices.Environment.MainWindow) == DialogResult.OK)
                        {

                            Image objImage;

                            // Chooses the CreateFromFile overload from the dialog's flags: theme
                            // and language together, either one alone, or neither.
                            if (dlg.IsThemeDependent && dlg.IsLanguageDependent)
                            {
                                objImage = Image.CreateFromFile(dlg.Model, dlg.ImageSource, dlg.Theme, dlg.Language);
                            }
                            else if (dlg.IsThemeDependent)
                            {
                                objImage = Image.CreateFromFile(dlg.Model, dlg.ImageSource, dlg.Theme);
                            }
                            else if (dlg.IsLanguageDependent)
                            {
                                objImage = Image.CreateFromFile(dlg.Model, dlg.ImageSource, dlg.Language);
                            }
                            else
                            {
                                objImage = Image.CreateFromFile(dlg.Model, dlg.ImageSource);
                            }

                            objImage.Name = dlg.ImageName;
                            objImage.Save();

                            item.Text = objImage.Name;
                        }
                        else
                        {
                            item.Text = string.Empty;
                        }
                    }
                    
                    break;

                case "File":
                    

                        using (NewFileDialog dlg = new NewFileDialog())
                        {


                            // && short-circuits, so the file object is created only after OK, and
                            // a failed creation empties the text just like a cancel. The file goes
                            // into the UI services' current model, not into kb.
                            if (dlg.ShowDialog(UIServices.Environment.MainWindow) == DialogResult.OK
                                && AddFileObject(UIServices.KB.CurrentModel, dlg.FileName, dlg.InternalName))
                            {
                                item.Text = dlg.InternalName.Trim();
                            }
                            else
                            {
                                item.Text = string.Empty;
                            }
                        }
                    

                    break; //File


                default:
                    return;
            }
            
        }


        /// <summary>
        /// Creates a wiki file object from fileName under the given internal name and saves it.
        /// Returns false without saving when the helper yields null.
        /// </summary>
        private static bool AddFileObject(KBModel model,  string fileName, string internalName)
        {
            WikiFileKBObject wikiFile = BlobKBObjectHelper.CreateFileObject(
                                                            model,
                                                            fileName,
                                                            internalName);


            if (wikiFile != null)
            {
                wikiFile.Save();
                
                return true;

            }

            return false;
        }

        /// <summary>
        /// Follows the same pattern as AddFileObject for image objects: create through the helper,
        /// save, and report whether anything was created.
        /// </summary>
        private static bool AddImageObject(KBModel model, string fileName, string imageName)
        {
            Image image = BlobKBObjectHelper.CreateImageObject(
                                                            model,
                                                            fileName,
                                                            imageName);


            if (image != null)
            {
                image.Save();

                return true;

            }

            return false;
        }
    }
}

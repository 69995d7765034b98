/*
 * Renders the inner compartment of a task shape: its pen and brush, a top-left type icon, the name
 * text and a loop marker among the bottom images. Each Update method reads the Task of the parent
 * TaskDesigner and does nothing when there is none. Pen and brush start from the task's graphical
 * properties and fall back, one property at a time, to fixed defaults or to colors chosen by task
 * type. The loop image is created in CreateBottomImages and kept in a field. CopyChildren re-links
 * that field to the copied image so each copy updates its own image.
 */
using System;
using System.Collections.Generic;

using System.Drawing;
using System.Drawing.Drawing2D;
using Northwoods.Go;
using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram;
using Jalnora.Aldanix.Diagram;
using Jalnora.Aldanix.Diagram.UI;
using Jalnora.Aldanix.Common;
using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes;

namespace Jalnora.Aldanix.UI.BPMNEditor
{
    [Serializable]
    public class TaskEventsCompartmentDesigner : ActivityEventsCompartmentDesigner
    {
        /// <summary>
        /// Assigned in CreateBottomImages; UpdateBottomImages relies on it having been set.
        /// </summary>
        private GoImage m_LoopImage;

        private Task Task
        {
            get
            {
                // Null when the parent is missing or is not a TaskDesigner.
                TaskDesigner parent = ParentActivityDesigner as TaskDesigner;
                if (parent != null)
                    return (Task)parent.Task;
                return null;
            }
        }

        internal override void UpdateTopImage()
        {
            Task task = Task;
            if (task != null)
            {
                // Script and User tasks get an icon; any other type clears it.
                switch (task.TaskType)
                {
                    case Jalnora.Aldanix.Common.Properties.Task.Type_Enum.Script:
                        TopLeftImage.Image = Resources.Images.TaskScript;
                        break;
                    case Jalnora.Aldanix.Common.Properties.Task.Type_Enum.User:
                        TopLeftImage.Image = Resources.Images.TaskUser;
                        break;
                    default:
                        TopLeftImage.Image = null;
                        break;
                }
            }
        }

        internal override void UpdateBottomImages()
        {
            base.UpdateBottomImages();

            Task task = Task;
            if (task != null)
            {
                // N hides the loop image, S shows the loop picture and M shows the
                // multiple-instance picture; any other value, including null, leaves the image as
                // it was.
                string loopType = task.GetPropertyValue<string>("PWFTaskLopType");                
                switch (loopType)
                {
                    case "N":
                        m_LoopImage.Visible = false;
                        break;
                    case "S":
                        m_LoopImage.Visible = true;
                        m_LoopImage.Image = Resources.Images.Loop;
                        break;
                    case "M":
                        m_LoopImage.Visible = true;
                        m_LoopImage.Image = Resources.Images.MultipleInstance;
                        break;
                }

				// Layout runs after every update, so a change in visibility repositions the bottom
				// images.
				LayoutBottomImages();
			}
        }

        internal override void UpdatePen()
        {
            Task task = Task;
            if (task != null)
            {
                GraphicalProperties gp = new GraphicalProperties();
                GraphicalProperties other = task.GraphicalProperties;
                // Each setting left at its default takes a fallback: a solid line of width 1.
                gp.BorderStyle = other.IsPropertyDefault("BorderStyle") ? DashStyle.Solid : other.BorderStyle;
                gp.BorderWidth = other.IsPropertyDefault("BorderWidth") ? 1 : other.BorderWidth;
                // Only SubBP, Script and User have type colors; for other types BorderColor keeps
                // whatever a new GraphicalProperties holds.
                if (other.IsPropertyDefault("BorderColor"))
                {
                    switch (task.TaskType)
                    {
                        case Jalnora.Aldanix.Common.Properties.Task.Type_Enum.SubBP:
                            gp.BorderColor = Color.FromArgb(255, 128, 128, 128);
                            break;
                        case Jalnora.Aldanix.Common.Properties.Task.Type_Enum.Script:
                            gp.BorderColor = Color.FromArgb(255, 148, 182, 247);
                            break;
                        case Jalnora.Aldanix.Common.Properties.Task.Type_Enum.User:
                            gp.BorderColor = Color.FromArgb(255, 156, 174, 115);
                            break;
                    }
                }
                else
                {
                    gp.BorderColor = other.BorderColor;
                }
                Pen = PaintHelper.CreatePen(gp);
            }
        }

        internal override void UpdateBrush()
        {
            Task task = Task;
            if (task != null)
            {
                GraphicalProperties gp = new GraphicalProperties();
                GraphicalProperties other = task.GraphicalProperties;
                // RealBounds is handed to CreateBrush along with the colors, so the brush is built
                // for the compartment's area at this moment.
                gp.Bounds = RealBounds;

                // With all defaults the fill is a gradient with BackColor white and a
                // type-specific BackColor2; e.g. a User task gets white with (214,235,132).
                gp.FillStyle = other.IsPropertyDefault("FillStyle") ? FillStyle.Gradient : other.FillStyle;
                gp.BackColor = other.IsPropertyDefault("BackColor") ? Color.White : other.BackColor;

				if (other.IsPropertyDefault("BackColor2"))
				{
					switch (task.TaskType)
					{
						case Jalnora.Aldanix.Common.Properties.Task.Type_Enum.SubBP:
							gp.BackColor2 = Color.FromArgb(255, 192, 192, 192);
							break;
						case Jalnora.Aldanix.Common.Properties.Task.Type_Enum.Script:
							gp.BackColor2 = Color.FromArgb(255, 165, 195, 247);
							break;
						case Jalnora.Aldanix.Common.Properties.Task.Type_Enum.User:
							gp.BackColor2 = Color.FromArgb(255, 214, 235, 132);
							break;
					}
				}
				else
				{
					gp.BackColor2 = other.BackColor2;
				}

				Brush = PaintHelper.CreateBrush(gp);
            }
        }

        internal override void UpdateText()
        {
            Task task = Task;
            if (task != null)
            {
                // A null name keeps the current text rather than clearing it.
                string taskName = task.Name;
                if (taskName != null)
                    this.Text = taskName;
            }
        }

        protected override GoImage CreateTopLeftImage()
        {
            BpmnResourceImage image = new BpmnResourceImage();
            return image;
        }

        protected override IEnumerable<GoImage> CreateBottomImages()
        {
            // Base images come first and the loop image last. Because this is an iterator,
            // m_LoopImage is assigned only when enumeration gets past the base images.
            foreach (GoImage image in base.CreateBottomImages())
                yield return image;

            m_LoopImage = new BpmnResourceImage();
            m_LoopImage.Name = "";
            m_LoopImage.Visible = false;
            
            yield return m_LoopImage;
        }

        protected override void CopyChildren(GoGroup newgroup, GoCopyDictionary env)
        {
            base.CopyChildren(newgroup, env);
            
            // The copy's loop image is looked up in the copy dictionary, so it refers to the
            // copied child rather than to this one's.
            TaskEventsCompartmentDesigner newDesigner = (TaskEventsCompartmentDesigner)newgroup;
            newDesigner.m_LoopImage = (GoImage)env[m_LoopImage];
        }
    }
}

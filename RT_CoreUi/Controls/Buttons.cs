using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using System.ComponentModel;
using System.Drawing;

namespace RT_CoreUi.Controls
{
    /// <summary>
    /// A button filled with one of the skin's colours.
    /// </summary>
    public abstract class ColouredButton : SimpleButton
    {
        /// <summary>
        /// A button in <paramref name="colour"/>, added to the container.
        /// </summary>
        protected ColouredButton(IContainer container, Color colour)
        {
            container?.Add(this);
            Appearance.BackColor = colour;
            Appearance.Options.UseBackColor = true;
        }
    }

    /// <summary>A button in the primary colour.</summary>
    public class SimpleButton_Primary : ColouredButton
    {
        /// <summary>A primary button added to the container.</summary>
        public SimpleButton_Primary(IContainer container) : base(container, DXSkinColors.FillColors.Primary) { }
    }

    /// <summary>A button in the danger colour.</summary>
    public class SimpleButton_Danger : ColouredButton
    {
        /// <summary>A danger button added to the container.</summary>
        public SimpleButton_Danger(IContainer container) : base(container, DXSkinColors.FillColors.Danger) { }
    }

    /// <summary>A button in the question colour.</summary>
    public class SimpleButton_Question : ColouredButton
    {
        /// <summary>A question button added to the container.</summary>
        public SimpleButton_Question(IContainer container) : base(container, DXSkinColors.FillColors.Question) { }
    }

    /// <summary>A button in the success colour.</summary>
    public class SimpleButton_Success : ColouredButton
    {
        /// <summary>A success button added to the container.</summary>
        public SimpleButton_Success(IContainer container) : base(container, DXSkinColors.FillColors.Success) { }
    }
}

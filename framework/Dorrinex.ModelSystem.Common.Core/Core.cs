using System;
using System.ComponentModel;
using System.Drawing;

namespace Dorrinex.ModelSystem.Common.Core
{
    /// <summary>
    /// A field of the model that a field picker hands back.
    /// </summary>
    public interface IModelField
    {
    }

    public static class EnumExtensions
    {
        /// <summary>
        /// The text of the member's <see cref="DescriptionAttribute"/>, or the member's name where it has none.
        /// </summary>
        public static string GetEnumText(this Enum value)
        {
            var field = value.GetType().GetField(value.ToString());
            var description = field == null ? null : (DescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute));
            return description != null ? description.Description : value.ToString();
        }
    }
}

namespace Dorrinex.ModelSystem.Common.Core.UserInterface
{
    public enum UiRequestType
    {
        None,
    }

    /// <summary>
    /// A request to the shell to show a view; requests with the same <see cref="SameUiDiscriminator"/> address one view.
    /// </summary>
    public abstract class UiRequest
    {
        protected UiRequest(string versionSessionId, UiRequestType requestType, string initialCaption, Color? initialIndicationColor)
        {
            this.VersionSessionId = versionSessionId;
            this.RequestType = requestType;
            this.InitialCaption = initialCaption;
            this.InitialIndicationColor = initialIndicationColor;
        }

        public string VersionSessionId { get; private set; }

        public UiRequestType RequestType { get; private set; }

        public string InitialCaption { get; private set; }

        public Color? InitialIndicationColor { get; private set; }

        public abstract string SameUiDiscriminator { get; }
    }
}

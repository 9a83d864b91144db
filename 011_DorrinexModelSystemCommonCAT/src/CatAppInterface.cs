/*
 * Defines the data passed to and from an attachment and template user interface: a command entry
 * with image and state, a UI request keyed by session and attachment type, the command and
 * attachment kinds, template-edit rights, and field-picker flags plus the callback that returns a
 * picked field. Requests keep their values behind private setters once built, while command
 * entries stay fully settable.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Dorrinex.ModelSystem.Common.Core;
using Dorrinex.ModelSystem.Common.Core.UserInterface;
using System.ComponentModel;
using System.Drawing;

namespace Dorrinex.ModelSystem.Common.CAT
{
  public class AttachmentCommandBean
  {
    public AttachmentCommandBean(AttachmentCommandType commandType, Guid commandId, Image image, bool enabled)
    {
      this.CommandType = commandType;
      this.CommandId = commandId;
      // Visible always starts true; only Enabled comes from the caller.
      this.Visible = true;
      this.Image = image;
      // DisplayName is computed once from the command type, so later changes to CommandType do not
      // update it.
      this.DisplayName = commandType.GetEnumText();
      this.Enabled = enabled;
    }

    public AttachmentCommandType CommandType { get; set; }

    public Image Image { get; set; }

    public string DisplayName { get; set; }

    public Guid CommandId { get; set; }

    public bool Enabled { get; set; }

    public bool Visible { get; set; }
  }

  public class CATLinksUiReqest : UiRequest
  {
    public CATLinksUiReqest(string versionSessionId, AttachmentType showForType, string initialCaption = null, string initialAttachmentBeanId = null, bool readOnly = false, UiRequestType requestType = UiRequestType.None, Color? initialIndicationColor = null)
      : base(versionSessionId, requestType, initialCaption, initialIndicationColor)
    {
      this.Readonly = readOnly;
      this.InitialAttachmentBeanId = initialAttachmentBeanId;
      this.ShowForAttachmentType = showForType;
    }

    public override string SameUiDiscriminator
    {
      // Only session id and attachment type form the key: session "S1" with Template gives
      // "S1_Template", so requests differing only in read-only flag, caption or initial bean id
      // yield the same string.
      get { return String.Format("{0}_{1}", this.VersionSessionId, this.ShowForAttachmentType); }
    }

    public bool Readonly { get; private set; }

    public string InitialAttachmentBeanId { get; private set; }

    public AttachmentType ShowForAttachmentType { get; private set; }
  }

  /// <summary>
  /// Values are numbered explicitly, so reordering members leaves their integer values unchanged.
  /// </summary>
  public enum AttachmentCommandType
  {
    [Description("Neu von Leervorlage")]
    CreateAttachmentFromEmptyTemplate = 0,

    [Description("Neu von verknüpfter Vorlage")]
    CreateAttachmentFromLinkedTemplate = 1,

    [Description("Anlage löschen")]
    DeleteAttachment = 2,

    [Description("Anlage öffnen")]
    OpenAttachment = 3,

    [Description("Anlage ohne Programmverbindung öffnen")]
    OpenAttachmentRaw = 4,

    [Description("Anlage drucken")]
    Print = 5,

    [Description("Vorlage anzeigen")]
    ShowTemplate = 6,

    [Description("Alle Anlagen synchronisieren")]
    SynchronizeAll = 7,

    [Description("Neu von Vorlage")]
    UseTemplate = 8,

    [Description("Feldverknüpfung löschen")]
    DeleteFieldLink = 9
  }

  public enum AttachmentType
  {
    Attachment,

    Template
  }

  [Flags]
  [SuppressMessage("Microsoft.Naming", "CA1714:FlagsEnumsShouldHavePluralNames")]
  public enum EditTemplateRight
  {
    None = 0,

    ManageOfficeTemplates = 1,

    /// <summary>
    /// All equals ManageOfficeTemplates (1), as that is the only right defined.
    /// </summary>
    All = ManageOfficeTemplates
  }

  [Flags]
  public enum FieldPickerOptions
  {
    None = 0,

    ShowFieldDescriptionOptions = 1
  }

  [Flags]
  public enum FieldPickerDescriptionOptions
  {
    None = 0,
    NoText = 1,
    LeftCell = 2,
    RightCell = 4,
    /// <summary>
    /// All combines every option: 1 | 2 | 4 = 7.
    /// </summary>
    All = NoText | LeftCell | RightCell
  }

  public delegate void FieldPickerCallback(IModelField selectedField, FieldPickerDescriptionOptions descriptionOptions, bool canceled, object tag);
}

/*
 * Turns a comma-separated list of key:value pairs from the scheduler action's properties into a
 * protobuf CompanionInfoCommand, writes it to a temporary file and uploads that file with a
 * message description. ExecuteCore checks the required tenant and companion-info properties, reads
 * the optional operation id and tags, then calls GetCompanionInfoCommand, which builds the header
 * through FillCommandHelper and adds the pairs. The temporary file is deleted in a finally block
 * whether the upload succeeds, fails or throws. Any exception is logged and then rethrown to the
 * caller.
 */
using System;
using System.IO;

using Common.Foundation.Global.ConnectSDN;
using Common.Foundation.SDNFileUpload;

using ProtoBuf;

using WeldeVia.Definitions;

namespace Common.Business.Global.CPM2.Messages
{
  /// <summary>
  /// Die Anwendung, welche den Inhalt des GRPC CompanionInfoCommands abarbeitet.
  /// </summary>
  public class CompanionInfoAction : SchedulerAction
  {
    /// <summary>
    /// Der Name der Anwendung.
    /// </summary>
    protected override string ActionName
    {
      get
      {
        // Returns the fixed name, which is also used as the message description text and is passed
        // into the command header.
        return this._actionName;
      }
    }

    /// <summary>
    /// Die Implementierung des Scheduler-Aktion.
    /// </summary>
    /// <param name="library">Die Business-Library.</param>
    protected override void ExecuteCore(IBOLibrary library)
    {
      // Starts empty so the finally block can tell whether a temporary file was ever created; a
      // validation failure before GetTempFileName leaves nothing to delete.
      string temporaryFullFilename = string.Empty;

      try
      {
        this.SendDataOverPortal = true;
        this.IsCpm2Message = true;

        ActionProperty actionProperty;

        // Only the presence of the tenant property is checked, whereas the companion-info property
        // below must also contain non-whitespace text.
        if (!this.TryGetProperty(ActionPropertyName.TenantId.ToString(), out actionProperty))
        {
          throw new ArgumentException(string.Format("Das ActionProperty \"{0}\" fehlt.", ActionPropertyName.TenantId));
        }

        if (!this.TryGetProperty(ActionPropertyName.CompanionInfo.ToString(), out ActionProperty actionPropertyCompanionInfo))
        {
          throw new ArgumentException(string.Format("Das ActionProperty {0} fehlt.", ActionPropertyName.CompanionInfo));
        }

        if (string.IsNullOrWhiteSpace(actionPropertyCompanionInfo.Value))
        {
          throw new ArgumentException(string.Format("Das ActionProperty {0} enthält keine Daten.", ActionPropertyName.CompanionInfo));
        }

        // Operation id and tags are optional: the Try results are ignored, and whatever the out
        // variables hold is passed on to the header and to the message id.
        this.TryGetProperty(ActionPropertyName.OperationId.ToString(), out ActionProperty operationId);
        this.TryGetProperty(ActionPropertyName.OperationTags.ToString(), out ActionProperty operationTags);

        eldetec.cpm.api.proto3.CompanionInfoCommand companionInfoCommand = this.GetCompanionInfoCommand(actionProperty, operationId, operationTags, actionPropertyCompanionInfo);

        if (companionInfoCommand == null)
        {
          return;
        }

        // GetTempFileName creates an empty file on disk, and File.OpenWrite does not truncate, so
        // the serialized bytes are written from position zero of that empty file.
        temporaryFullFilename = Path.GetTempFileName();
        using (var fileStream = File.OpenWrite(temporaryFullFilename))
        {
          // protobuf-net writes the binary protobuf encoding of the whole command, header and
          // companion-info entries included.
          Serializer.Serialize(fileStream, companionInfoCommand);

          fileStream.Close();
        }

        MessageDescription messageDescription = base.CreateMessageDescription(this._actionName, string.Empty, "PracticeManagementDomain", "sdn.intl.domain.cpm");

        if (messageDescription == null)
        {
          throw new ApplicationException("Fehler beim Anlegen der MessageDescription.");
        }

        messageDescription.Description = this._actionName ?? string.Empty;
        messageDescription.ClientNo = 0;
        // The message id is replaced by what FillCommandHelper returns for the current id and the
        // optional operation id.
        messageDescription.messageId = FillCommandHelper.GetMessageId(messageDescription.messageId, operationId);

        // A failed upload is turned into an exception so the caller sees the failure, and the
        // finally block still removes the file.
        if (!base.UploadFile(temporaryFullFilename, messageDescription))
        {
          throw new ApplicationException(
            "Fehler beim Upload der Datei '" + temporaryFullFilename + "' zu DORRINEX OneClick.");
        }
      }
      catch (Exception e)
      {
        // The bare throw rethrows the same exception with its original stack trace once it has
        // been logged.
        base.LogError("Fehler in CompanionInfoAction.ExecuteCore: ", e);
        throw;
      }
      finally
      {
        if (!string.IsNullOrEmpty(temporaryFullFilename) && File.Exists(temporaryFullFilename))
        {
          File.Delete(temporaryFullFilename);
        }
      }
    }

    /// <summary>
    /// Erstellt aus der übergebenen ActionProperty das GRPC CompanionInfoCommand.
    /// </summary>
    /// <param name="tenantId">Die Mandantennummer.</param>
    /// <param name="operationId">Die Operation Id.</param>
    /// <param name="operationTags">Die Operation Tags zur Zuordnung der Operation Id.</param>
    /// <param name="actionPropertyCompanionInfo">Die eingehende ActionProperty.</param>
    /// <returns>Das Grpc CompanionInfoCommand.</returns>
    public eldetec.cpm.api.proto3.CompanionInfoCommand GetCompanionInfoCommand(ActionProperty tenantId, ActionProperty operationId, ActionProperty operationTags, ActionProperty actionPropertyCompanionInfo)
    {
      // The header is built first from tenant, operation id, tags and the action name; the parsed
      // pairs are then added to CompanionInfos.
      eldetec.cpm.api.proto3.CompanionInfoCommand companionInfoCommand = new eldetec.cpm.api.proto3.CompanionInfoCommand()
      {
        Header = FillCommandHelper.GetCommandHeader(tenantId, operationId, operationTags, this._actionName)
      };

      // Expects items of the form key:value separated by commas, so "a:1,b:2" gives two entries, a
      // with 1 and b with 2. Nothing is trimmed, so "a:1, b:2" stores the key " b" with its
      // leading space.
      string[] companionInfos = actionPropertyCompanionInfo.Value.Split(',');

      foreach (string strCompanionInfo in companionInfos)
      {
        // Only the first two parts are used, so "a:1:x" stores a with 1. An item without a colon,
        // such as the empty item after the trailing comma in "a:1,", has no index 1 and throws
        // IndexOutOfRangeException, which ExecuteCore logs and rethrows.
        string[] keyValue = strCompanionInfo.Split(':');

        companionInfoCommand.CompanionInfos.Add(keyValue[0], keyValue[1]);
      }

      return companionInfoCommand;
    }

    /// <summary>
    /// /// Der Name, der von der Funktion bearbeiteten Anwendung.
    /// </summary>
    private readonly string _actionName = "CompanionInfoCommand";

    public CompanionInfoAction() { }
  }
}

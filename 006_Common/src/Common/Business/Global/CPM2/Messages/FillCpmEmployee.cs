/*
 * Builds a CPM Employee message from an employee record, or null for a record that is filtered
 * out. A Member block, with its login, organization access and app access, is added only when the
 * employee has a network member id. Admin must be set before FillAppAccessList, because its first
 * entry copies that flag. The rest fills hiring dates, base data, business unit, communication,
 * working times, one chosen address and bank accounts.
 */
using WeldeVia.Definitions;
using WeldeVia.Definitions.Enums;
using System;
using System.Collections.Generic;
using eldetec.cpm.api.proto3;

namespace Common.Business.Global.CPM2.Messages
{
  internal static class FillCpmEmployee
  {
    /// <summary>
    /// Returns null when activeEmployeesOnly is set and the exit date is before today, or when the
    /// employee has no GUID.
    /// </summary>
    internal static Employee GetCpmEmployee(IMitarbeiter rcMitarbeiter, bool activeEmployeesOnly)
    {
      // The comparison is strict, so an employee leaving today is still sent.
      if (activeEmployeesOnly && rcMitarbeiter.Austritt.HasValue && rcMitarbeiter.Austritt < DateTime.Today)
        return null;

      Guid? guid = rcMitarbeiter.GUID;
      if (!guid.HasValue)
        return null;

      var cpmEmployee = new Employee() { Id = new Uuid { Value = guid.ToString() } };
      // The guid variable is reused for the network member id and later for the business unit id.
      guid = rcMitarbeiter.NetworkmemberId;
      if (guid.HasValue)
      {
        cpmEmployee.Member = new Member() { Id = new Uuid { Value = guid.ToString() } };
        cpmEmployee.Member.UserName = rcMitarbeiter.LoginName;
        FillBenutzerrechte(rcMitarbeiter, cpmEmployee);
        // Admin has to be set before FillAppAccessList, because its first entry reads
        // Member.Admin.
        cpmEmployee.Member.Admin = rcMitarbeiter.IsPortalAdmin;
        FillAppAccessList(cpmEmployee, rcMitarbeiter);
      }

      cpmEmployee.HiringStatus = new HiringStatus
      {
        HiringDate = FillCommandHelper.DateTimeToCPMDate(rcMitarbeiter.Eintritt),
        TerminationDate = FillCommandHelper.DateTimeToCPMDate(rcMitarbeiter.Austritt),
      };

      cpmEmployee.BaseData = new EmployeeBaseData
      {
        Number = rcMitarbeiter.MitarbeiterNr.ToString(),
        Gender = FillCommandHelper.GetGender(rcMitarbeiter.Geschlecht),
        FirstName = rcMitarbeiter.Vorname,
        Surname = rcMitarbeiter.Nachname,
        Title = rcMitarbeiter.Titel,
        Birthday = FillCommandHelper.DateTimeToCPMDate(rcMitarbeiter.Geburtstag),
        Alias = rcMitarbeiter.Kurzbezeichnung
      };

      guid = rcMitarbeiter.CpmBusinessUnitId;
      if (guid.HasValue)
        cpmEmployee.BaseData.businessUnit = new Uuid { Value = guid.Value.ToString() };

      // An empty surname falls back to the alias.
      if (String.IsNullOrEmpty(cpmEmployee.BaseData.Surname))
        cpmEmployee.BaseData.Surname = cpmEmployee.BaseData.Alias;

      // The log text looks like "Mitarbeiter AB (17)".
      string info = "Mitarbeiter " + cpmEmployee.BaseData.Alias + " (" + cpmEmployee.BaseData.Number + ")";
      cpmEmployee.Communication = FillCommandHelper.GetCommunication(rcMitarbeiter.Kommunikation, false, info);

      FillArbeitszeiten(cpmEmployee, rcMitarbeiter.MitarbeiterArbeitszeiten);

      cpmEmployee.Addresses = GetAddresses(rcMitarbeiter.Adressen);
      cpmEmployee.BankAccounts = FillCommandHelper.GetBankAccounts(rcMitarbeiter.Bankverbindungen, info, Kontoart.Alle);

      return cpmEmployee;
    }

    /// <summary>
    /// Adds four entries with fixed app uuids. The first mirrors the admin flag and the other three
    /// come from the employee's individual rights.
    /// </summary>
    private static void FillAppAccessList(Employee employee, IMitarbeiter rcMitarbeiter)
    {
      employee.Member.AppAccessLists.Add(new AppAccessEntry() 
      { AppAccessId = new Uuid { Value = "38b774cb-49be-4fa7-b986-8db2fe562eb2" }, IsAccessGranted = employee.Member.Admin });
      employee.Member.AppAccessLists.Add(new AppAccessEntry()
      { AppAccessId = new Uuid { Value = "bcbf4a3e-4bf1-454d-afe1-b062a94ce695" }, IsAccessGranted = rcMitarbeiter.HasRightAOKonfigurator });
      employee.Member.AppAccessLists.Add(new AppAccessEntry()
      { AppAccessId = new Uuid { Value = "5470a23e-7d49-43fe-aa65-32199ccfacd8" }, IsAccessGranted = rcMitarbeiter.HasRightAOKommunikation });
      employee.Member.AppAccessLists.Add(new AppAccessEntry()
      { AppAccessId = new Uuid { Value = "76566ed9-e480-49f0-885d-5dee344072ae" }, IsAccessGranted = rcMitarbeiter.HasRightAOVorerfassung });
    }

    /// <summary>
    /// Both the allowed list and the denied list are always created, with Active taken from the out
    /// flag. A null or empty id list simply leaves its Organizations collection empty.
    /// </summary>
    private static void FillBenutzerrechte(IMitarbeiter rcMitarbeiter, Employee cpmEmployee)
    {
      cpmEmployee.Member.OrganizationAccess = new OrganizationAccess();

      bool active;
      List<Guid> rcList;

      rcList = rcMitarbeiter.ClientAccessAllowedList(out active);
      cpmEmployee.Member.OrganizationAccess.AllowedList = new AllowedList { Active = active };
      if (rcList != null && rcList.Count > 0)
        foreach (var item in rcList)
          cpmEmployee.Member.OrganizationAccess.AllowedList.Organizations.Add(new Uuid { Value = item.ToString() });

      rcList = rcMitarbeiter.ClientAccessDeniedList(out active);
      cpmEmployee.Member.OrganizationAccess.DeniedList = new DeniedList { Active = active };
      if (rcList != null && rcList.Count > 0)
        foreach (var item in rcList)
          cpmEmployee.Member.OrganizationAccess.DeniedList.Organizations.Add(new Uuid { Value = item.ToString() });
    }

    /// <summary>
    /// Converts daily hours to minutes per weekday. A value above 24 or below 0 is sent as 0; for
    /// example, Montag 8 gives 480, while 25 or -1 gives 0. ValidFrom is formatted as yyyy-MM-dd.
    /// </summary>
    private static void FillArbeitszeiten(Employee employee, List<MitarbeiterArbeitszeiten> rcArbeitszeiten)
    {
      employee.workingTimes = new WorkingTimes();

      foreach (MitarbeiterArbeitszeiten rcArbeitszeit in rcArbeitszeiten)
      {
        var cpmWorkingTime = new WorkingTime
        {
          Id = new Uuid { Value = rcArbeitszeit.GUID.ToString() },
          MinutesMonday = (rcArbeitszeit.Montag > 24 || rcArbeitszeit.Montag < 0 ? 0 : rcArbeitszeit.Montag * 60),
          MinutesTuesday = (rcArbeitszeit.Dienstag > 24 || rcArbeitszeit.Dienstag < 0 ? 0 : rcArbeitszeit.Dienstag * 60),
          MinutesWednesday = (rcArbeitszeit.Mittwoch > 24 || rcArbeitszeit.Mittwoch < 0 ? 0 : rcArbeitszeit.Mittwoch * 60),
          MinutesThursday = (rcArbeitszeit.Donnerstag > 24 || rcArbeitszeit.Donnerstag < 0 ? 0 : rcArbeitszeit.Donnerstag * 60),
          MinutesFriday = (rcArbeitszeit.Freitag > 24 || rcArbeitszeit.Freitag < 0 ? 0 : rcArbeitszeit.Freitag * 60),
          MinutesSaturday = (rcArbeitszeit.Samstag > 24 || rcArbeitszeit.Samstag < 0 ? 0 : rcArbeitszeit.Samstag * 60),
          MinutesSunday = (rcArbeitszeit.Sonntag > 24 || rcArbeitszeit.Sonntag < 0 ? 0 : rcArbeitszeit.Sonntag * 60),
          ValidFrom = new LocalDate { Value = rcArbeitszeit.GueltigAb.ToString("yyyy-MM-dd") }
        };

        employee.workingTimes.working_times.Add(cpmWorkingTime);
      }
    }

    /// <summary>
    /// Returns at most one address, or an empty Addresses for a null or empty list.
    /// </summary>
    private static Addresses GetAddresses(List<Adresse> adressen)
    {
      var cpmAdressen = new Addresses();

      if (adressen == null || adressen.Count == 0)
        return cpmAdressen;

      // Takes the first useful address by priority: private, then business, then delivery, then
      // other. For example, an unusable private address and a usable business address yield the
      // business one.
      var rcAdresse = adressen.Find(a => a.AdressTyp == AdressTyp.PrivatAdresse && FillCommandHelper.CheckUsefulAddress(a))
                 ?? adressen.Find(a => a.AdressTyp == AdressTyp.Geschaeftsadresse && FillCommandHelper.CheckUsefulAddress(a))
                 ?? adressen.Find(a => a.AdressTyp == AdressTyp.Zustelladresse && FillCommandHelper.CheckUsefulAddress(a))
                 ?? adressen.Find(a => a.AdressTyp == AdressTyp.Sonstiges && FillCommandHelper.CheckUsefulAddress(a));

      // Every address sent here is tagged with the same fixed address-type uuid.
      if (rcAdresse != null)
        cpmAdressen.addresses.Add(FillCommandHelper.FillAddress(rcAdresse, "62f99104-6094-43c1-9905-9fc34325aae8"));

      return cpmAdressen;
    }
  }
}

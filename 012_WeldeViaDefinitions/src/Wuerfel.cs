using System;
using System.Collections.Generic;

namespace WeldeVia.Definitions
{
    /// <summary>
    /// Der Kennzahlenwürfel eines Mandanten: liefert zu einem Abrufparameter den Würfel eines Wirtschaftsjahres.
    /// </summary>
    public interface IWuerfel
    {
        /// <summary>
        /// Würfel zum Parameter (Name und Stichtag bestimmen das Wirtschaftsjahr); null, wenn es keinen gibt.
        /// </summary>
        ICube GetCube(CubeParameter parameter);
    }

    /// <summary>
    /// Ein Würfel: Werte je Position, Dimension und Periode.
    /// </summary>
    public interface ICube
    {
        /// <summary>
        /// Liest einen Wert; 0 heißt gelesen, jeder andere Wert heißt: keine Zelle.
        /// </summary>
        int GetWert(out decimal wert, CubeIdent ident, CubeDimensions dimensions, uint periode);
    }

    /// <summary>
    /// Abrufparameter eines Würfels.
    /// </summary>
    public class CubeParameter
    {
        public enum Buchungszustand
        {
            BEIDE,
            GEBUCHT,
            UNGEBUCHT,
            Alle = BEIDE,
            Nur_Endgueltige = GEBUCHT,
            Nur_Vorlaeufige = UNGEBUCHT
        }

        public CubeParameter(string bereich, DateTime stichtag)
        {
            Bereich = bereich;
            Stichtag = stichtag;
            BuchungszustandAbruf = Buchungszustand.BEIDE;
        }

        public string Bereich { get; private set; }
        public DateTime Stichtag { get; private set; }
        public Buchungszustand BuchungszustandAbruf { get; set; }
        public bool Abschlussbuchungen { get; set; }
        public Auswertungskreis Auswertungskreis { get; set; }
        public List<IMandant> Kumulierungsmandanten { get; set; }
        public bool Personenkontenumgliederung { get; set; }
        public bool Unterkonten { get; set; }
        public int Bilanzschema { get; set; }
    }

    public enum CubeIdentType
    {
        AuswertungEDA,
        BilanzPositionId
    }

    /// <summary>
    /// Die Zeile eines Würfels: Schema und Position.
    /// </summary>
    public class CubeIdent
    {
        public CubeIdentType IdentType { get; set; }
        public ulong Schema { get; set; }
        public ulong Nummer { get; set; }
    }

    public enum CubeWertart
    {
        IST,
        Saldo
    }

    public enum CubeWertbereich
    {
        Wert,
        Saldo
    }

    public enum CubeWertabgriff
    {
        Kontensalden,
        Monat
    }

    /// <summary>
    /// Stichtag: der Wert der Periode; Geschaeftsjahr: aufgelaufen von Periode 1 bis zur Periode; ITD: aufgelaufen seit Beginn.
    /// </summary>
    public enum CubeZeitraum
    {
        Stichtag,
        Geschaeftsjahr,
        ITD
    }

    /// <summary>
    /// Die Spalte eines Würfels.
    /// </summary>
    public class CubeDimensions
    {
        public CubeWertart Wertart { get; set; }
        public CubeWertbereich Bereich { get; set; }
        public CubeWertabgriff Abgriff { get; set; }
        public CubeZeitraum Zeitraum { get; set; }
    }
}

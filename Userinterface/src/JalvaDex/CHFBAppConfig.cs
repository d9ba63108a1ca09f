using System;

using ICSUserinterface.Properties;

using ICSErrorLogger;
using ICSConfigurator;

using ICSUserinterface;
using ICSUserinterface.BaseForms;
using ICSUserinterface.Operations;

namespace JalvaDex
{
  /// <summary>
  /// Diese Klasse stellt den Zugriff auf die allgemeine app.config Datei her. Es sind vor allem Methoden
  /// zum Lesen, Schreiben und Löschen von Werten enhalten. Außerdem gibt es noch ein paar Hilfsmethpden,
  /// die das Bearbeiten der Werte erleichtern.
  /// </summary>
  public class CHFBAppConfig : CICSAppConfig
  {
    /// <summary>
    /// Initialisierung der Single-Instance-Members, die benötigt werden um den Singleton umsetzen zu können.
    /// Dazu gehört die opjektglobale Variable zum Halten auf die CAppConfig-Instanz, der Zugriff auf die 
    /// "app.config"-Datei und das Construct der app.config-Datei im XML-Format.
    /// </summary>
    /// <remarks>
    /// dokFarm-Methode für das "Constructor Pattern".<br></br>
    /// Die Konstruktor, Initialize und Teardown werden direkt von der Basisklasse geerbt.
    /// </remarks> 
    public CHFBAppConfig() : base()
    {
    }

    /// <summary>
    /// Copy-Konstruktor
    /// </summary>
    /// <param name="srcConfig">Default App.Config werte source Klasse</param>
    public CHFBAppConfig(CHFBAppConfig srcConfig) : base()
    {
    }

    /// <summary>
    /// This method sets all in-memory properties to zero. It will not change the properties file
    /// since WriteAppConfig must be called.
    /// </summary>
    public override void SetAllValuesZero()
    {
      base.SetAllValuesZero();
    }

    /// <summary>
    /// Read all properties from storage (app.config) into this in-memory object
    /// </summary>
    /// <returns>True if success</returns>
    public override bool ReadAppConfig()
    {
      bool Success = true;
      try
 {
   // Because of &=, Success stays false once any chained read has failed, so a later successful
   // step cannot turn it back to true.
   Success &= base.ReadAppConfig();            
      }
      catch (Exception e)
      {
        CICSFormMain.Write2LogViewer(LOG_ENTRY_TYPES.ERROR, CErrorLogger.GetGenericError(), null, false, false);
 // The caught exception is kept in lastException so a caller that gets false can still inspect the
 // cause, since the log entry holds only the generic error.
 lastException = e;
 Success = false;
 return Success;
      }
      return Success;
    }

    /// <summary>
    /// Write all properties from this in-memory object to storage (app.config)
    /// </summary>
    /// <returns>True if success</returns>
    public override bool WriteAppConfig()
    {
      bool Success = true;
      try
      {
 // Same &= accumulation as in ReadAppConfig.
 Success &= base.WriteAppConfig();
      }
      catch (Exception e)
 {
       Success = false;
 // A failed write is reported only through the false return and lastException, and no log entry is
 // written here.
 lastException = e;
 return Success;
      }  
      return Success;
    }
  }
}

/*
 * Holds every input of one balcony position (geometry, connection, concrete cover, loads, columns,
 * mesh and unit settings) together with the element, edge, column, load and FE result lists
 * produced for it, and exposes them as bindable properties. Values are kept in meters. The
 * underscore properties multiply them by a length or height unit factor for display and divide on
 * input, and only the unscaled members are serialized by Json.NET. The scaled setters and the load
 * setters call RaisePropertyChanged, which fires PropertyChanged, marks the owning component
 * changed, runs the IDataErrorInfo indexer and calls one of three main-window handlers chosen by
 * the EventChangeLists sets. The indexer finds the owning component and project to pick
 * code-dependent limits, writes messages into inputFehler and MainWindow.checkInputMessage, and
 * re-runs dependent checks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using IsoDesign.Data;
using Newtonsoft.Json;

namespace IsoDesign
{
  /// <summary>
  /// Inherits DevExpress.Mvvm.ViewModelBase but declares its own PropertyChanged event and a
  /// private RaisePropertyChanged, which every notifying setter here uses. With [JsonObject] in its
  /// default opt-out mode, Json.NET writes every public property and field except those marked
  /// [JsonIgnore], including inputFehler and the list properties. That is why the scaled underscore
  /// views are excluded and the meter values are what persist. The meter-valued setters such as
  /// hBalkon store without raising anything.
  /// </summary>
  [JsonObject]
  public class IsoPosition_ : DevExpress.Mvvm.ViewModelBase, INotifyPropertyChanged, IDataErrorInfo
  {      
    /// <summary>
    /// Set through CodeChanged, whose setter re-checks hBalkon_ and raises hDecke_ and hWand_. The
    /// limits in the indexer are looked up with the parent project's Code, not with this field.
    /// </summary>
    private Code                     codeChanged;                                             //verwendete Norm
    private bool                     _recreateIso = false;                                    //Isokorb hat sich geändert
    #region alle Eingabewerte
    private string                   name = "PO-01";                                          //Name der Position
    private int                      anz = 1;                                                 //Anzahl dieser Positionen
    private BalconyType              _balconyType = BalconyType.Basic;                        //BalConyType definiert Balkon-Art (BAsic, Loggia, Innenecke, Außenecke, Freie)
    private DampingType              _DaemmungTyp;                                            //ISOPRO oder ISOMAXX
    private MemberType               _anschlussType = MemberType.WandOben;                    //Decke, WandOben, WandUnten ...
    /// <summary>
    /// FreeInputChanged raises the lowercase name "freeInputChanged" rather than its property name,
    /// so that string is what the indexer and the EventChangeLists sets receive. The indexer has no
    /// case for it and returns an empty message.
    /// </summary>
    private double                   freeInputChanged = 1;                                    //to raise PropertyChanged for unit changes
    private int                      fontSizeForces = 18;
    /// <summary>
    /// The six connected lengths have setters that store without any notification, so changing them
    /// neither validates nor reaches the main window.
    /// </summary>
    private double                   connectedLengthBasic  =  2.0;                            //connection length for Load-Case "free" in BalconyType.Basic
    private double                   connectedLengthLoggia = 2.0;                             //connection length for Load-Case "free" in BalconyType.Loggia
    private double                   connectedLengthInnerTop = 2.0;                           //connection length top for Load-Case "free" in BalconyType.InnerCorner
    private double                   connectedLengthInnerLeft = 2.0;                          //connection length left for Load-Case "free" in BalconyType.InnerCorner
    private double                   connectedLengthOuterTop = 2.0;                           //connection length top for Load-Case "free" in BalconyType.OuterCorner
    private double                   connectedLengthOuterRight = 2.0;                         //connection length right for Load-Case "free" in BalconyType.OuterCorner
      /// <summary>
      /// dIso changes silently through its property, and no indexer case checks it.
      /// </summary>
      private double                 _dIso = 0.080;                                             //Höhe Isokorb am Balkonende
      private double                 _hBalkon = 0.18;                                          //Balkonplattendicke  
      /// <summary>
      /// Meter value, default 0. The hVoute_ check applies only to BalconyType.Basic and requires
      /// hBalkon minus hVoute to be at least Const.minH_Balkon_Voute.
      /// </summary>
      private double                 _hVoute;
      /// <summary>
      /// Signed meter value, default 0. Besides its own range check, any nonzero versatz raises the
      /// minimum in the hWand_ check to Const.minHWandWoWu, whatever the connection type.
      /// </summary>
      private double                 _versatz;
      private double                 _laengeX1 = 3.5;                                          //Balkonbreite (Global x)
      private double                 _laengeY1 = 1.5;                                          //Balkonauskragung (Global y)  
      private double                 _laengeX2 = 3.0;                                          //Obenliegende Loggiaplattenbreite (Global x)  
      private double                 _laengeY2 = 1.5;                                          //Obenliegende Loggiaplattenbreite (Global y)  
      private double                 _kragarmY2 = 0.3;                                         //Balkonauskragung Seite (Global y)  
      private double                 _laengeX3 = 1.5;                                          //Balkonbreite innen (Global x)  
      private double                 _laengeY3 = 1.5;                                          //Balkonauskragung innen (Global y)  
      private double                 _kragarmX3 = 0.0;                                         //Seitliche Balkonauskragung innen (Globla x)  
      private double                 _kragarmY3 = 0.0;                                         //Balkonauskragung von außen innen (Global y)  
      private double                 _laengeX4 = 3.0;                                          //Balkonauskragung außen (Global x)  
      private double                 _laengeY4 = 1.5;                                          //Seitliche Balkonauskragung von außen (Global y)  
      private double                 _kragarmX4 = 1.3;                                         //Balkonauskragung von außen innen (Global x)  
      private double                 _kragarmY4 = 1.3;                                         //Balkonauskragung von außen innen (Global y)
      /// <summary>
      /// Both free lengths are checked against Const.maxfreieLl and Const.maxfreieLr in meters, and
      /// their messages always print the limit in m, whatever the length unit.
      /// </summary>
      private double                 _freieLl = 0.0;                                           //Freie Kragarmlänge Anschlussseite links/oben 
      private double                 _freieLr = 0.0;                                           //Freie Kragarmlänge Anschlussseite rechts/unten 
      private double                 _hDecke = 0.24;                                           //Deckendicke  
      private double                 _hWand = 0.24;                                            //Wanddicke  
      private double                 _hWDVS = 0.16;                                            //Dicke Wärmedämmverbundsystem
      /// <summary>
      /// Initialized from IsoTyp.Elementhoehe[2] divided by 1000. The hIsoIndex check derives the
      /// same index 2 for the default hBalkon of 0.18, because (0.18 - 0.16) * 100 rounds to 2.
      /// </summary>
      private double                 _hIso = IsoTyp.Elementhoehe[2]/1000.0;                    //Höhe Isokorb am Balkonanfang
      /// <summary>
      /// Read by the hIsoIndex check only when hIsoManuell is nonzero. It is then used as the table
      /// index directly, without the 0..9 clamp applied to the computed index.
      /// </summary>
      private int                    _hIsoIndexMan;                                            //wenn der Notnagel-Modus verwendet wird ist hIsoManuell true
      private int                    _betonBalkon = 1;                                         //Betongüte des Balkons  
      private int                    _betonDecke = 1;                                          //Betongüte des Anschlusses
      private Betondeckung           _betondeckung = Betondeckung.cv35;                        //Betondeckung von 20/30/40/50 mm aussen bzw. 35 mm innen
      private int                    _betondeckungIndex = 1;                                   //Betondeckungs-Index. 0: 20/35mm; 1: 30/35mm; 2: 40/35mm; 3: 50/35mm     
      private int                    _betondeckungEcke = 2;                                    //Betondeckung der Ecken. 0: min außen; min innen; 1: min außen; med innen; 2: med außen; med innen 
      private bool                   _cv50_xRi = false;                                        //Iso-Typ cv50 in x-Richtung innen für Iso-Zwischenlage
      private bool                   _cv50_yRi = false;                                        //Iso-Typ cv50 in y-Richtung innen für Iso-Zwischenlage
      private bool                   _cv50_nurEcke = true;                                     //cv50_xRi und cv50_yRi gelten für alle Reihen (false) oder nur für die Eckreihen (true)
      private bool                   _fertigteil = false;
      private bool                   _brandschutz = false;
      private int                    _hIsoManuell = 0;                                         //alter Wert, um Notnagelsystem zu erreichen, gesetzt, wenn man den hIso-Wert selbst setzt
      private int                    _Line1;
      private int                    _Line2;
      private int                    _Line3;
      /// <summary>
      /// Meter values shown through the height factor, not the length factor, so 0.15 reads as 15
      /// with cm. ColDistanceY_ is bounded by half of a geometry value chosen by BalkonTyp.
      /// </summary>
      private double                 _colDistanceX = 0.15;
      private double                 _colDistanceY = 0.15;
      private bool                   _col1Lever = false;
      private bool                   _col2Lever = false;
      private bool                   _col3Lever = false;
      private bool                   _col4Lever = false;
      private bool                   _col1Loggia = false;
      private bool                   _col2Loggia = false;
      private bool                   _col3Loggia = false;
      private bool                   _col4Loggia = false;
      private bool                   _colInner = false;
      private bool                   _colxOuter = false;
      private bool                   _colxmOuter = false;
      private bool                   _colxyOuter = false;
      private bool                   _colymOuter = false;
      private bool                   _colyOuter = false;
      private double                 _colDiameter = 0.10;
      /// <summary>
      /// Area and railing loads are checked only against upper limits, and their messages print the
      /// limit without a unit.
      /// </summary>
      private double                 _gBalkon = 4.5;
      private double                 _qBalkon = 4.0;
      private double                 _gDelta = 1.5;
      private double                 _gBruestung = 1.5;
      private double                 _qHolm = 0.5;
      private bool                   _umlaufend = true;
      private int                    _areaLoadType = 0;                                        //Area Load type: 0: user defined loads, 1: DIN1991; 2: IBC1607;
      /// <summary>
      /// Values behind GammaG, GammaDG, GammaQ and Psi2. Their setters notify, but no indexer case
      /// limits them.
      /// </summary>
      private double                 _gammaGEdit = 1.35;
      private double                 _gammaDGEdit = 1.35;
      private double                 _gammaQEdit = 1.5;
      private double                 _psiEdit = 0.3;
      /// <summary>
      /// The unit factors multiply the meter values for display: with cm the factor 100 turns 0.18
      /// into 18, and an entered 20 is stored as 0.20. Balcony dimensions use the length factor.
      /// Thicknesses, versatz, column distances, mesh sizes and raster use the height factor.
      /// </summary>
      private double                 _laengenEinheitWert = 1.0;                                //Maßeinheitenfaktor für Längen (Balkonlänge)
      private string                 _laengenEinheit = "m";
      private double                 _hoehenEinheitWert = 100.0;                               //Maßeinheitenfaktor für Höhen (Deckendicke, Balkonhöhe)
      private string                 _hoehenEinheit = "cm";
      private double                 _unterlaengenEinheitWert = 1.0;                           //Maßeinheitenfaktor für kleine Längen (Punktlasten)
      private string                 _unterlaengenEinheit = "m";
      /// <summary>
      /// Among the spring and eta values only Eta_m and Eta_v have indexer cases; they compare
      /// against Const.maxEtaM and Const.maxEtaV.
      /// </summary>
      private double                 _feder_tz = 250000.0;                                     //Federkonstante bei der Annahme eines Koppelfedermodells für den Gesamt-Iso-Platten-Detail-Verbund
      private double                 _feder_m = 10000.0;                                       //Federkonstante bei der Annahme eines Koppelfedermodells für den Detail-Detail-Verbund im Moment
      /// <summary>
      /// Stored as a fraction. Eta_m_ and Eta_v_ show it as percent, so 1.0 reads as 100.
      /// </summary>
      private double                 _eta_m = 1.0;                                             //Nachgiebigkeitsbeiwert im Moment 
      private double                 _eta_v = 1.0;                                             //Nachgiebigkeitsbeiwert in der Querkraft 
      /// <summary>
      /// Mesh sizes are meter values displayed with the height factor; the hoehenEinheit setter
      /// refreshes them. Only their scaled setters notify.
      /// </summary>
      private double                 _meshSizeBasic = 0.5;                                     //Netzgröße Basic
      private double                 _meshSizeLoggia = 0.5;                                    //Netzgröße Loggia
      private double                 _meshSizeInner = 0.5;                                     //Netzgröße Innecke
      private double                 _meshSizeOuter = 0.5;                                     //Netzgröße Außenecke
      private double                 _meshSizeFree = 0.5;                                      //Netzgröße Freie
      /// <summary>
      /// Meter value. The Raster_ check accepts 0.01 to 0.25, which reads as 1 to 25 when the
      /// height unit is cm.
      /// </summary>
      private double                 _raster = 0.1;
      private string                 _tipIsoProHeaderValue = "ISOPRO® Hilfetext";              //"ISOPRO® Hilfetext"
      private string                 _tipIsoProValue = "ISOPRO® Hilfetext";                    //"ISOPRO® Hilfetext"
      private string                 _tipIsoMaxxHeaderValue = "ISOMAXX® Hilfetext";            //"ISOMAXX® Hilfetext"
      private string                 _tipIsoMaxxValue = "ISOMAXX® Hilfetext";                  //"ISOMAXX® Hilfetext"
      /// <summary>
      /// Changing WDVS, CE_Ele or VZE sets Global.mw.forceCreateEle before notifying, so the main
      /// window must exist whenever these setters run with a new value.
      /// </summary>
      private bool                   _WDVS = true;
      private bool                   _optimized = false;
      private bool                   _CE_Ele = false;
      /// <summary>
      /// Read from Global.options when the field initializers run, so Global.options must be set
      /// before any instance is created, including through the copy constructor or deserialization.
      /// </summary>
      private bool                   _VZE = Global.options.VZEdefault;
      private int                    _anzNodes;
      private BetonDeckungType       betonDeckungType;
      /// <summary>
      /// Replaced in the copy constructor by new FEResult(orig.feResult). The FEResult property
      /// setter stores whatever it is given, without notification.
      /// </summary>
      private FEResult               feResult = new FEResult();                                //Enthält alle Felder für die FEM Ergebnisse
    #endregion  //private

    #region elements

    /// <summary>
    /// One flat element list per connected edge. The hWand_ check reads these lists (for Loggia
    /// only the top list) to find element types that raise the minimum wall thickness.
    /// </summary>
    private List<IsoElementInfo>               basicEleList =    new List<IsoElementInfo>();
    private List<IsoElementInfo>               loggiaTopEleList  = new List<IsoElementInfo>();
    private List<IsoElementInfo>               loggiaLeftEleList  = new List<IsoElementInfo>();
    private List<IsoElementInfo>               loggiaRightEleList  = new List<IsoElementInfo>();
    private List<IsoElementInfo>               innerTopEleList   = new List<IsoElementInfo>();
    private List<IsoElementInfo>               innerLeftEleList  = new List<IsoElementInfo>();
    private List<IsoElementInfo>               outerTopEleList   = new List<IsoElementInfo>();
    private List<IsoElementInfo>               outerRightEleList = new List<IsoElementInfo>();
    /// <summary>
    /// Lists of element lists per balcony type. Optimized empties each inner list but keeps the
    /// outer lists and their counts.
    /// </summary>
    private List<List<IsoElementInfo>>         basicEleLists    = new List<List<IsoElementInfo>>();
    private List<List<IsoElementInfo>>         loggiaEleLists   = new List<List<IsoElementInfo>>();
    private List<List<IsoElementInfo>>         innerEleLists    = new List<List<IsoElementInfo>>();
    private List<List<IsoElementInfo>>         outerEleLists    = new List<List<IsoElementInfo>>();
    private List<List<IsoElementInfo>>         freeEleLists     = new List<List<IsoElementInfo>>();    

    /// <summary>
    /// Default outline matching the default _laengeX1 of 3.5 and _laengeY1 of 1.5.
    /// </summary>
    private List<System.Windows.Point> basicEdgePoints = new List<System.Windows.Point>() {
      new System.Windows.Point(0.0,0.0),
      new System.Windows.Point(3.5,0.0),
      new System.Windows.Point(3.5,1.5),
      new System.Windows.Point(0.0,1.5)
    };
    /// <summary>
    /// Default outline follows _laengeX2 3.0 and _laengeY2 1.5. The extra row at y = 1.8 is
    /// _laengeY2 plus _kragarmY2 0.3.
    /// </summary>
    private List<System.Windows.Point> loggiaEdgePoints = new List<System.Windows.Point>() {
      new System.Windows.Point(0.0,0.0),
      new System.Windows.Point(3.0,0.0),
      new System.Windows.Point(3.0,1.5),
      new System.Windows.Point(3.0,1.8),
      new System.Windows.Point(0.0,1.8),
      new System.Windows.Point(0.0,1.5)
    };
    /// <summary>
    /// Default outline for _laengeX3 and _laengeY3 of 1.5 with _kragarmX3 and _kragarmY3 at 0. That
    /// is why the second and third points coincide, as do the fourth and fifth.
    /// </summary>
    private List<System.Windows.Point> innerEdgePoints = new List<System.Windows.Point>() {
      new System.Windows.Point(0.0,0.0),
      new System.Windows.Point(1.5,0.0),
      new System.Windows.Point(1.5,0.0),
      new System.Windows.Point(0.0,1.5),
      new System.Windows.Point(0.0,1.5)
    };
    /// <summary>
    /// Default outline uses x = 3.0 (_laengeX4) and 4.3 (3.0 plus _kragarmX4 1.3), and y = 1.5
    /// (_laengeY4) and 2.8 (1.5 plus _kragarmY4 1.3).
    /// </summary>
    private List<System.Windows.Point> outerEdgePoints = new List<System.Windows.Point>() {
      new System.Windows.Point(0.0,1.5),
      new System.Windows.Point(3.0,1.5),
      new System.Windows.Point(3.0,0.0),
      new System.Windows.Point(4.3,0.0),
      new System.Windows.Point(4.3,1.5),
      new System.Windows.Point(4.3,2.8),
      new System.Windows.Point(3.0,2.8),
      new System.Windows.Point(0.0,2.8)
    };
    /// <summary>
    /// Free-shape geometry. The hWand_ check reads eleLists[0] of each FreeEdge, so every edge must
    /// hold at least one element list by the time that check runs.
    /// </summary>
    private List<EdgeNode>            freeEdgeNodes = new List<EdgeNode>();
    private List<FreeEdge>            freeEdgeList = new List<FreeEdge>();

    /// <summary>
    /// Columns per balcony type. The copy constructor rebuilds each entry through Column's copy
    /// constructor, and the list properties replace these lists without notification.
    /// </summary>
    private List<Column>              columnListBasic   =           new List<Column>();
    private List<Column>              columnListLoggia  =           new List<Column>();
    private List<Column>              columnListInner               = new List<Column>();
    private List<Column>              columnListOuter               = new List<Column>();
    private List<Column>              columnListFree                = new List<Column>();

    /// <summary>
    /// Line loads, copied entry by entry through LineLoad's copy constructor.
    /// </summary>
    private List<LineLoad>            lineLoadList                  = new List<LineLoad>();

    /// <summary>
    /// These two flags and RecreateIso change without notification, so setting them never triggers
    /// validation or a main-window call.
    /// </summary>
    private bool                   _resultAvailable = false;                                 //true, wenn ein FEM Ergebnis vorliegt
    private bool                   _isoInfoAvailable = false;                                 //true, wenn Iso-Informationen vorliegen
    private bool                   freeNodesChanched;
    private bool                   customIsoPropChanched;
    /// <summary>
    /// Public error holder written by the indexer. Each case first resets its own field to null, so
    /// a value that now passes clears the earlier message.
    /// </summary>
    public InputFehler             inputFehler = new InputFehler();
    /// <summary>
    /// bemessungOK changes silently through BemessungOK, while BemessungErfolgreich raises a
    /// notification.
    /// </summary>
    private bool                   bemessungOK = false;
    private bool                   bemessungErfolgreich = true;
    /// <summary>
    /// Defaults: order off, report and request on. Each has a notifying property.
    /// </summary>
    private bool                   orderSelected = false;
    private bool                   reportSelected = true;
    private bool                   requestSelected = true;

    #endregion  //Elements

    #region Constructor

    /// <summary>
    /// Leaves all state at the field initializers. Json.NET uses this public parameterless
    /// constructor and then fills the serialized members through their setters.
    /// </summary>
    public IsoPosition_(){ }

    #endregion Constructor

    #region Methods
    /// <summary>
    /// Copies all input fields directly, bypassing the setters, so no notifications, validation or
    /// main-window calls happen. It then rebuilds every list so the copy shares no list instance
    /// with orig. inputFehler is not copied and keeps the new instance from its initializer. The
    /// copy has no parent component until it is added to one, so its indexer returns empty messages
    /// until then.
    /// </summary>
    public IsoPosition_(IsoPosition_ orig){
      name = orig.name;
      anz = orig.anz;
      codeChanged = orig.codeChanged;
      _recreateIso = orig._recreateIso;
      freeInputChanged = orig.freeInputChanged;
      fontSizeForces = orig.fontSizeForces;
      connectedLengthBasic = orig.connectedLengthBasic;
      connectedLengthLoggia = orig.connectedLengthLoggia;
      connectedLengthInnerTop = orig.connectedLengthInnerTop;
      connectedLengthInnerLeft = orig.connectedLengthInnerLeft;
      connectedLengthOuterTop = orig.connectedLengthOuterTop;
      connectedLengthOuterRight = orig.connectedLengthOuterRight;
      _balconyType = orig._balconyType;
      _DaemmungTyp = orig._DaemmungTyp;
      _dIso = orig._dIso;
      _anschlussType = orig._anschlussType;
      _hBalkon = orig._hBalkon;
      _hVoute = orig._hVoute;
      _versatz = orig._versatz;
      _laengeX1 = orig._laengeX1;
      _laengeY1 = orig._laengeY1;
      _laengeX2 = orig._laengeX2;
      _laengeY2 = orig._laengeY2;
      _kragarmY2 = orig._kragarmY2;
      _laengeX3 = orig._laengeX3;
      _laengeY3 = orig._laengeY3;
      _kragarmX3 = orig._kragarmX3;
      _kragarmY3 = orig._kragarmY3;
      _laengeX4 = orig._laengeX4;
      _laengeY4 = orig._laengeY4;
      _kragarmX4 = orig._kragarmX4;
      _kragarmY4 = orig._kragarmY4;
      _freieLl = orig._freieLl;
      _freieLr = orig._freieLr;
      _hDecke = orig._hDecke;
      _hWand = orig._hWand;
      _hWDVS = orig._hWDVS;
      _hIso = orig._hIso;
      _hIsoIndexMan = orig._hIsoIndexMan;
      _optimized = orig._optimized;
      _gBalkon = orig._gBalkon;
      _gDelta = orig._gDelta;
      _qBalkon = orig._qBalkon;
      _gBalkon = orig._gBalkon;
      _gDelta = orig._gDelta;
      _betonBalkon = orig._betonBalkon;
      _betonDecke = orig._betonDecke;
      _betondeckung = orig._betondeckung;
      _betondeckungIndex = orig._betondeckungIndex;     
      _betondeckungEcke = orig._betondeckungEcke;     
      _cv50_xRi = orig._cv50_xRi;
      _cv50_yRi = orig._cv50_yRi;
      _cv50_nurEcke = orig._cv50_nurEcke;
      _fertigteil = orig._fertigteil;
      _brandschutz = orig._brandschutz;
      _hIsoManuell = orig._hIsoManuell;
      _Line1 = orig._Line1;
      _Line2 = orig._Line2;
      _Line3 = orig._Line3;
      _areaLoadType = orig._areaLoadType;
      _colDistanceX = orig._colDistanceX;
      _colDistanceY = orig._colDistanceY;
      _col1Lever = orig._col1Lever;
      _col2Lever = orig._col2Lever;
      _col3Lever = orig._col3Lever;
      _col4Lever = orig._col4Lever;
      _col1Loggia = orig._col1Loggia;
      _col2Loggia = orig._col2Loggia;
      _col3Loggia = orig._col3Loggia;
      _col4Loggia = orig._col4Loggia;
      _colInner = orig._colInner;
      _colxOuter = orig._colxOuter;
      _colxmOuter = orig._colxmOuter;
      _colxyOuter = orig._colxyOuter;
      _colymOuter = orig._colymOuter;
      _colyOuter = orig._colyOuter;
      _colDiameter = orig._colDiameter;
      _gammaGEdit = orig._gammaGEdit;
      _gammaDGEdit = orig._gammaDGEdit;
      _gammaQEdit = orig._gammaQEdit;
      _psiEdit = orig._psiEdit;
      // The length factor is copied as stored, while the height factor below is recomputed from
      // the unit string. An unknown height unit string leaves the initializer default of 100.
      _laengenEinheitWert = orig._laengenEinheitWert;
      _laengenEinheit = orig._laengenEinheit;
      _hoehenEinheit = orig._hoehenEinheit;
      switch (_hoehenEinheit){
        case "m":
          _hoehenEinheitWert = 1.0;
          break;
        case "cm":
          _hoehenEinheitWert = 100.0;
          break;
        case "mm":
          _hoehenEinheitWert = 1000.0;
          break;
      }
      _unterlaengenEinheitWert = orig._unterlaengenEinheitWert;
      _unterlaengenEinheit = orig._unterlaengenEinheit;
      _feder_tz = orig._feder_tz;
      _feder_m = orig._feder_m;
      _eta_m = orig._eta_m;
      _eta_v = orig._eta_v;
      _meshSizeBasic = orig._meshSizeBasic;
      _meshSizeLoggia = orig._meshSizeLoggia;
      _meshSizeInner = orig._meshSizeInner;
      _meshSizeOuter = orig._meshSizeOuter;
      _meshSizeFree = orig._meshSizeFree;
      _raster = orig._raster;
      _tipIsoProHeaderValue = orig._tipIsoProHeaderValue;
      _tipIsoProValue = orig._tipIsoProValue;
      _tipIsoMaxxHeaderValue = orig._tipIsoMaxxHeaderValue;
      _tipIsoMaxxValue = orig._tipIsoMaxxValue;
      _umlaufend = orig._umlaufend;
      _gBruestung = orig._gBruestung;
      _qHolm = orig._qHolm;
      _WDVS = orig._WDVS;
      _CE_Ele = orig._CE_Ele;
      _VZE = orig._VZE;
      _anzNodes = orig._anzNodes;
      betonDeckungType = orig.betonDeckungType;
      _resultAvailable = orig._resultAvailable;
      _isoInfoAvailable = orig._isoInfoAvailable;
      // FE results are duplicated through FEResult's copy constructor rather than shared.
      feResult = new FEResult(orig.feResult);
      // The element lists come empty from their initializers. Each source entry is rebuilt through
      // IsoElementInfo's copy constructor, keeping the order.
      basicEleList.Clear();
      foreach (var orign in orig.basicEleList) {
        basicEleList.Add(new IsoElementInfo(orign));
      }
      loggiaTopEleList.Clear();
      foreach (var orign in orig.loggiaTopEleList) {
        loggiaTopEleList.Add(new IsoElementInfo(orign));
      }
      loggiaLeftEleList.Clear();
      foreach (var orign in orig.loggiaLeftEleList) {
        loggiaLeftEleList.Add(new IsoElementInfo(orign));
      }
      loggiaRightEleList.Clear();
      foreach (var orign in orig.loggiaRightEleList) {
        loggiaRightEleList.Add(new IsoElementInfo(orign));
      }
      innerLeftEleList.Clear();
      foreach (var orign in orig.innerLeftEleList) {
        innerLeftEleList.Add(new IsoElementInfo(orign));
      }
      innerTopEleList.Clear();
      foreach (var orign in orig.innerTopEleList)
      {
        innerTopEleList.Add(new IsoElementInfo(orign));
      }
      outerTopEleList.Clear();
      foreach (var orign in orig.outerTopEleList)
      {
        outerTopEleList.Add(new IsoElementInfo(orign));
      }
      outerRightEleList.Clear();
      foreach (var orign in orig.outerRightEleList)
      {
        outerRightEleList.Add(new IsoElementInfo(orign));
      }
      // A fresh inner list is appended for each source list and filled through Last(). Empty
      // source groups therefore stay as empty groups, and the group count matches orig.
      basicEleLists.Clear();
      foreach (var list in orig.basicEleLists){
        basicEleLists.Add(new List<IsoElementInfo>());
        foreach (var orign in list)
          basicEleLists.Last().Add(new IsoElementInfo(orign));
      }
      loggiaEleLists.Clear();
      foreach (var list in orig.loggiaEleLists)
      {
        loggiaEleLists.Add(new List<IsoElementInfo>());
        foreach (var orign in list)
          loggiaEleLists.Last().Add(new IsoElementInfo(orign));
      }
      innerEleLists.Clear();
      foreach (var list in orig.innerEleLists)
      {
        innerEleLists.Add(new List<IsoElementInfo>());
        foreach (var orign in list)
          innerEleLists.Last().Add(new IsoElementInfo(orign));
      }
      outerEleLists.Clear();
      foreach (var list in orig.outerEleLists)
      {
        outerEleLists.Add(new List<IsoElementInfo>());
        foreach (var orign in list)
          outerEleLists.Last().Add(new IsoElementInfo(orign));
      }
      freeEleLists.Clear();
      foreach (var list in orig.freeEleLists)
      {
        freeEleLists.Add(new List<IsoElementInfo>());
        foreach (var orign in list)
          freeEleLists.Last().Add(new IsoElementInfo(orign));
      }
      // The default outline points from the initializer are removed first. System.Windows.Point is
      // a value type, so Add stores independent copies.
      basicEdgePoints.Clear();
      foreach (var origp in orig.basicEdgePoints){
        basicEdgePoints.Add(origp);
      }
      loggiaEdgePoints.Clear();
      foreach (var origp in orig.loggiaEdgePoints)
      {
        loggiaEdgePoints.Add(origp);
      }
      innerEdgePoints.Clear();
      foreach (var origp in orig.innerEdgePoints)
      {
        innerEdgePoints.Add(origp);
      }
      outerEdgePoints.Clear();
      foreach (var origp in orig.outerEdgePoints){
        outerEdgePoints.Add(origp);
      }
      // EdgeNode entries are added as they are, with no copy constructor called, unlike the
      // FreeEdge entries below.
      freeEdgeNodes.Clear();
      foreach (var orign in orig.freeEdgeNodes)
      {
        freeEdgeNodes.Add(orign);
      }
      freeEdgeList.Clear();
      foreach (var orign in orig.freeEdgeList)
      {
        freeEdgeList.Add(new FreeEdge(orign));
      }
      columnListBasic.Clear();
      foreach (var orign in orig.columnListBasic){
        columnListBasic.Add(new Column(orign));
      }
      columnListLoggia.Clear();
      foreach (var orign in orig.columnListLoggia)
      {
        columnListLoggia.Add(new Column(orign));
      }
      columnListInner.Clear();
      foreach (var orign in orig.columnListInner)
      {
        columnListInner.Add(new Column(orign));
      }
      columnListOuter.Clear();
      foreach (var orign in orig.columnListOuter)
      {
        columnListOuter.Add(new Column(orign));
      }
      columnListFree.Clear();
      foreach (var orign in orig.columnListFree){
        columnListFree.Add(new Column(orign));
      }
      lineLoadList.Clear();
      foreach (var orign in orig.lineLoadList)
      {
        lineLoadList.Add(new LineLoad(orign));
      }
      // Status flags and the three selections are copied into the fields, skipping their notifying
      // properties.
      freeNodesChanched = orig.freeNodesChanched;
      customIsoPropChanched = orig.customIsoPropChanched;
      bemessungOK = orig.bemessungOK;
      bemessungErfolgreich = orig.bemessungErfolgreich;
      reportSelected = orig.reportSelected;
      requestSelected = orig.requestSelected;
      orderSelected= orig.orderSelected;
    }
    #region Properties

    /// <summary>
    /// Name and AnzPos raise their own names. The indexer has no case for them and returns an empty
    /// message.
    /// </summary>
    public string Name{ get { return name; }set { if (name == value) return; name = value; RaisePropertyChanged("Name"); }}
    public int  AnzPos{ get { return anz; }set { if (anz == value) return; anz = value; RaisePropertyChanged("AnzPos"); }}
    /// <summary>
    /// Only hDecke_ is raised as a full notification. BalkonTyp, hBalkon_ and hVoute_ go through
    /// the validation-only path, because their limits and the hVoute_ rule depend on the balcony
    /// type. The BalkonTyp case then re-checks both column distances.
    /// </summary>
    public BalconyType BalkonTyp{ get { return _balconyType; }set { if (_balconyType == value) return; _balconyType = value; RaisePropertyChanged("BalkonTyp", true); RaisePropertyChanged("hBalkon_", true);
      RaisePropertyChanged("hVoute_", true); RaisePropertyChanged("hDecke_");  }}
    /// <summary>
    /// Meter value with a silent setter. The UI edits it through hBalkon_.
    /// </summary>
    public double hBalkon {
      get {
        return _hBalkon;
      }
      set {
        if (_hBalkon == value) return;
        _hBalkon = value;
      }
    }
    /// <summary>
    /// Display value in the height unit, so 0.18 with cm reads as 18. Setting it re-checks hBalkon_
    /// and hVoute_ without firing PropertyChanged for them. It then raises gBalkon fully, which
    /// validates the area load and reaches the main window.
    /// </summary>
    [JsonIgnore]
    public double hBalkon_ { get { return _hBalkon*_hoehenEinheitWert; }set { if (_hBalkon == value/_hoehenEinheitWert) return; _hBalkon = value/_hoehenEinheitWert; RaisePropertyChanged("hBalkon_", true); RaisePropertyChanged("hVoute_", true);                                                                                        
        RaisePropertyChanged("gBalkon");  } }
    public double hVoute {
      get {
        return _hVoute;
      }
      set {
        if (_hVoute == value) return;
        _hVoute = value;
      }
    }
    /// <summary>
    /// Raises hVoute_ fully, which runs the hVoute_ check, fires PropertyChanged and reaches a
    /// main-window handler.
    /// </summary>
    [JsonIgnore]
    public double hVoute_ { get { return _hVoute*_hoehenEinheitWert; }set { if (_hVoute == value/_hoehenEinheitWert) return; _hVoute = value/_hoehenEinheitWert; RaisePropertyChanged("hVoute_"); } }
    public double versatz {
      get {
        return _versatz;
      }
      set {
        if (_versatz == value) return;
        _versatz = value;
      }
    }
    /// <summary>
    /// Re-checks versatz_ and AnschlussTyp through the validation path, then raises hWand_ fully,
    /// because a nonzero versatz raises the minimum wall thickness.
    /// </summary>
    [JsonIgnore]
    public double versatz_ { get { return _versatz*_hoehenEinheitWert; }set { if (_versatz == value/_hoehenEinheitWert) return; _versatz = value/_hoehenEinheitWert; RaisePropertyChanged("versatz_", true); RaisePropertyChanged("AnschlussTyp", true); RaisePropertyChanged("hWand_");} }
    public double hDecke {
      get {
        return _hDecke;
      }
      set {
        if (_hDecke == value) return;
        _hDecke = value;
      }
    }
    /// <summary>
    /// Raising hDecke_ also re-runs the hIsoIndex check. With AnschlussTyp WandOben, the element
    /// height is compared against the smaller of hBalkon and hDecke.
    /// </summary>
    [JsonIgnore]
    public double hDecke_ { get { return _hDecke*_hoehenEinheitWert; }set { if (_hDecke == value/_hoehenEinheitWert) return; _hDecke = value/_hoehenEinheitWert; RaisePropertyChanged("hDecke_");  }}
    public double hWand {
      get {
        return _hWand;
      }
      set {
        if (_hWand == value) return;
        _hWand = value;
      }
    }
    /// <summary>
    /// The hWand_ minimum depends on AnschlussTyp, versatz and the element types in the current
    /// lists, so it is also re-raised from those setters.
    /// </summary>
    [JsonIgnore]
    public double hWand_ { get { return _hWand*_hoehenEinheitWert; }set { if (_hWand == value/_hoehenEinheitWert) return; _hWand = value/_hoehenEinheitWert; RaisePropertyChanged("hWand_");  }}
    public double hWDVS {
      get {
        return _hWDVS;
      }
      set {
        if (_hWDVS == value) return;
        _hWDVS = value;
      }
    }
    /// <summary>
    /// The hWDVS_ check builds a message above Const.maxHWDVS but writes no inputFehler field. Only
    /// the returned string and MainWindow.checkInputMessage carry it.
    /// </summary>
    [JsonIgnore]
    public double hWDVS_ { get { return _hWDVS * _hoehenEinheitWert; } set { if (_hWDVS == value / _hoehenEinheitWert) return; _hWDVS = value / _hoehenEinheitWert; RaisePropertyChanged("hWDVS_"); } }
    /// <summary>
    /// Any nonzero value switches the hIsoIndex check to hIsoIndexMan. That check runs through the
    /// validation path before the full hIsoManuell notification.
    /// </summary>
    public int hIsoManuell { get { return _hIsoManuell; }set { if (_hIsoManuell == value) return; _hIsoManuell = value; RaisePropertyChanged("hIsoIndex", true); RaisePropertyChanged("hIsoManuell"); }}
    /// <summary>
    /// Raises hIsoIndex as a full notification, so PropertyChanged fires for that name and the
    /// main-window handler chosen for it runs, besides the hIsoIndex check.
    /// </summary>
    public int hIsoIndexMan { get { return _hIsoIndexMan; }set { if (_hIsoIndexMan == value) return; _hIsoIndexMan = value; RaisePropertyChanged("hIsoIndex"); }}
    public double dIso {
      get {
        return _dIso;
      }
      set {
        if (_dIso == value) return;
        _dIso = value;
      }
    }
    public double FreieLl {
      get {
        return _freieLl;
      }
      set {
        if (_freieLl == value) return;
        _freieLl = value;
      }
    }
    /// <summary>
    /// Uses laengenEinheitWert through its property, so 0.5 m shows as 50 with cm.
    /// </summary>
    [JsonIgnore]
    public double FreieLl_ { get { return _freieLl*laengenEinheitWert; }set { if (_freieLl == value/laengenEinheitWert) return; _freieLl = value/laengenEinheitWert; RaisePropertyChanged("FreieLl_"); } }
    public double FreieLr {
      get {
        return _freieLr;
      }
      set {
        if (_freieLr == value) return;
        _freieLr = value;
      }
    }
    [JsonIgnore]
    public double FreieLr_ { get { return _freieLr * laengenEinheitWert; } set { if (_freieLr == value / laengenEinheitWert) return; _freieLr = value / laengenEinheitWert; RaisePropertyChanged("FreieLr_"); } }
    public double LaengeX1 {
      get {
        return _laengeX1;
      }
      set {
        if (_laengeX1 == value) return;
        _laengeX1 = value;
      }
    }
    [JsonIgnore]
    public double LaengeX1_ { get { return _laengeX1*laengenEinheitWert; }set { if (_laengeX1 == value/laengenEinheitWert) return; _laengeX1 = value/laengenEinheitWert; RaisePropertyChanged("LaengeX1_");  }}
    public double LaengeY1 {
      get {
        return _laengeY1;
      }
      set {
        if (_laengeY1 == value) return;
        _laengeY1 = value;
      }
    }
    [JsonIgnore]
    public double LaengeY1_ { get { return _laengeY1 * laengenEinheitWert; } set { if (_laengeY1 == value / laengenEinheitWert) return; _laengeY1 = value / laengenEinheitWert; RaisePropertyChanged("LaengeY1_"); } }
    public double LaengeX2 {
      get {
        return _laengeX2;
      }
      set {
        if (_laengeX2 == value) return;
        _laengeX2 = value;
      }
    }
    [JsonIgnore]
    public double LaengeX2_ { get { return _laengeX2*laengenEinheitWert; }set { if (_laengeX2 == value/laengenEinheitWert) return; _laengeX2 = value/laengenEinheitWert; RaisePropertyChanged("LaengeX2_");  }}
    public double LaengeY2 {
      get {
        return _laengeY2;
      }
      set {
        if (_laengeY2 == value) return;
        _laengeY2 = value;
      }
    }
    /// <summary>
    /// Also raises KragarmY2_ fully, because the KragarmY2 limit is derived from LaengeY2. The
    /// LaengeY2_ check additionally re-checks KragarmY2_ through the validation path.
    /// </summary>
    [JsonIgnore]
    public double LaengeY2_ { get { return _laengeY2*laengenEinheitWert; }set { if (_laengeY2 == value/laengenEinheitWert) return; _laengeY2 = value/laengenEinheitWert; RaisePropertyChanged("LaengeY2_"); RaisePropertyChanged("KragarmY2_");  }}
    public double KragarmY2 {
      get {
        return _kragarmY2;
      }
      set {
        if (_kragarmY2 == value) return;
        _kragarmY2 = value;
      }
    }
    [JsonIgnore]
    public double KragarmY2_ { get { return _kragarmY2*laengenEinheitWert; }set { if (_kragarmY2 == value/laengenEinheitWert) return; _kragarmY2 = value/laengenEinheitWert; RaisePropertyChanged("KragarmY2_");  }}
    public double LaengeX3 {
      get {
        return _laengeX3;
      }
      set {
        if (_laengeX3 == value) return;
        _laengeX3 = value;
      }
    }
    [JsonIgnore]
    public double LaengeX3_ { get { return _laengeX3*laengenEinheitWert; }set { if (_laengeX3 == value/laengenEinheitWert) return; _laengeX3 = value/laengenEinheitWert; RaisePropertyChanged("LaengeX3_");  }}
    public double LaengeY3 {
      get {
        return _laengeY3;
      }
      set {
        if (_laengeY3 == value) return;
        _laengeY3 = value;
      }
    }
    [JsonIgnore]
    public double LaengeY3_ { get { return _laengeY3*laengenEinheitWert; }set { if (_laengeY3 == value/laengenEinheitWert) return; _laengeY3 = value/laengenEinheitWert; RaisePropertyChanged("LaengeY3_");  }}
    public double KragarmX3 {
      get {
        return _kragarmX3;
      }
      set {
        if (_kragarmX3 == value) return;
        _kragarmX3 = value;
      }
    }
    [JsonIgnore]
    public double KragarmX3_ { get { return _kragarmX3*laengenEinheitWert; }set { if (_kragarmX3 == value/laengenEinheitWert) return; _kragarmX3 = value/laengenEinheitWert; RaisePropertyChanged("KragarmX3_");  }}
    public double KragarmY3 {
      get {
        return _kragarmY3;
      }
      set {
        if (_kragarmY3 == value) return;
        _kragarmY3 = value;
      }
    }
    [JsonIgnore]
    public double KragarmY3_ { get { return _kragarmY3*laengenEinheitWert; }set { if (_kragarmY3 == value/laengenEinheitWert) return; _kragarmY3 = value/laengenEinheitWert; RaisePropertyChanged("KragarmY3_"); } }
    public double LaengeX4 {
      get {
        return _laengeX4;
      }
      set {
        if (_laengeX4 == value) return;
        _laengeX4 = value;
      }
    }
    [JsonIgnore]
    public double LaengeX4_ { get { return _laengeX4*laengenEinheitWert; }set { if (_laengeX4 == value/laengenEinheitWert) return; _laengeX4 = value/laengenEinheitWert; RaisePropertyChanged("LaengeX4_");  }}
    public double LaengeY4 {
      get {
        return _laengeY4;
      }
      set {
        if (_laengeY4 == value) return;
        _laengeY4 = value;
      }
    }
    [JsonIgnore]
    public double LaengeY4_ { get { return _laengeY4*laengenEinheitWert; }set { if (_laengeY4 == value/laengenEinheitWert) return; _laengeY4 = value/laengenEinheitWert; RaisePropertyChanged("LaengeY4_");  }}
    public double KragarmX4 {
      get {
        return _kragarmX4;
      }
      set {
        if (_kragarmX4 == value) return;
        _kragarmX4 = value;
      }
    }
    [JsonIgnore]
    public double KragarmX4_ { get { return _kragarmX4*laengenEinheitWert; }set { if (_kragarmX4 == value/laengenEinheitWert) return; _kragarmX4 = value/laengenEinheitWert; RaisePropertyChanged("KragarmX4_");  }}
    public double KragarmY4 {
      get {
        return _kragarmY4;
      }
      set {
        if (_kragarmY4 == value) return;
        _kragarmY4 = value;
      }
    }
    [JsonIgnore]
    public double KragarmY4_ { get { return _kragarmY4*laengenEinheitWert; } set { if (_kragarmY4 == value / laengenEinheitWert) return; _kragarmY4 = value / laengenEinheitWert; RaisePropertyChanged("KragarmY4_"); } }


    /// <summary>
    /// Changing the connection type re-checks versatz_ and hIsoIndex, raises hWand_ and hIsoManuell
    /// fully, and swallows any exception from the last one. The versatz_ check applies only to
    /// WandOben, PlatteOben and PlatteUnten, and the hIsoIndex check caps the compared thickness at
    /// hDecke for WandOben.
    /// </summary>
    public MemberType AnschlussTyp { get { return _anschlussType; }set { if (_anschlussType == value) return; _anschlussType = value; RaisePropertyChanged("AnschlussTyp", true); RaisePropertyChanged("versatz_", true); RaisePropertyChanged("hWand_"); RaisePropertyChanged("hIsoIndex", true); try { RaisePropertyChanged("hIsoManuell"); } catch { } }} 
    /// <summary>
    /// Raising DaemmungTyp runs its indexer case, which re-checks hWand_, and hWand_ is then raised
    /// fully as well. The length limits that also depend on the damping type are re-evaluated only
    /// when their own properties are checked again.
    /// </summary>
    public DampingType DaemmungTyp{ get { return _DaemmungTyp; }set { if (_DaemmungTyp == value) return; _DaemmungTyp = value; RaisePropertyChanged("DaemmungTyp");                                                                                                     
        RaisePropertyChanged("hWand_");  }}
    /// <summary>
    /// Changing the mode empties every inner list of the five grouped element lists and sets
    /// Global.mw.forceCreateEle, both before the notification.
    /// </summary>
    public bool Optimized { get { return _optimized; } set { if (_optimized == value) return; _optimized = value;
        foreach (var ll in basicEleLists)     ll.Clear();
        foreach (var ll in loggiaEleLists)    ll.Clear();
        foreach (var ll in innerEleLists)     ll.Clear();
        foreach (var ll in outerEleLists)     ll.Clear();
        foreach (var ll in freeEleLists)      ll.Clear();
        Global.mw.forceCreateEle=true;
        RaisePropertyChanged("Optimized");
      } }
    public bool WDVS { get { return _WDVS; } set { if (_WDVS == value) return; _WDVS=value; Global.mw.forceCreateEle=true; RaisePropertyChanged("WDVS"); } }        
    public bool CE_Ele { get { return _CE_Ele; } set { if (_CE_Ele == value) return; _CE_Ele=value; Global.mw.forceCreateEle=true; RaisePropertyChanged("CE_Ele"); } }
    public bool VZE { get { return _VZE; }set { if (_VZE == value) return; _VZE = value; Global.mw.forceCreateEle=true; RaisePropertyChanged("VZE"); }} 
    public double gBalkon { get { return _gBalkon; }set { if (_gBalkon == value) return; _gBalkon = value; RaisePropertyChanged("gBalkon"); }}
    public double qBalkon { get { return _qBalkon; }set { if (_qBalkon == value) return; _qBalkon = value; RaisePropertyChanged("qBalkon"); }}
    public double gDelta { get { return _gDelta; }set { if (_gDelta == value) return; _gDelta = value; RaisePropertyChanged("gDelta"); }}
    public double gBruestung { get { return _gBruestung; }set { if (_gBruestung == value) return; _gBruestung = value; RaisePropertyChanged("gBruestung"); }}
    public double qHolm { get { return _qHolm; }set { if (_qHolm == value) return; _qHolm = value; RaisePropertyChanged("qHolm"); }}
    public bool   Umlaufend { get { return _umlaufend; }set { if (_umlaufend == value) return; _umlaufend = value; RaisePropertyChanged("Umlaufend"); }} 
    public int areaLoadType { get { return _areaLoadType; }set { if (_areaLoadType == value) return; _areaLoadType = value; RaisePropertyChanged("areaLoadType"); }} 
    public int BetonBalkon { get { return _betonBalkon; }set { if (_betonBalkon == value) return; _betonBalkon = value; RaisePropertyChanged("BetonBalkon"); }}
    public int BetonDecke { get { return _betonDecke; }set { if (_betonDecke == value) return; _betonDecke = value; RaisePropertyChanged("BetonDecke"); }}
    public int BetondeckungIndex { get { return _betondeckungIndex; }set { if (_betondeckungIndex == value) return; _betondeckungIndex = value; RaisePropertyChanged("BetondeckungIndex"); }}
    public int BetondeckungEcke { get { return _betondeckungEcke; }set { if (_betondeckungEcke == value) return; _betondeckungEcke = value; RaisePropertyChanged("BetondeckungEcke"); }}    
    public bool cv50_xRi { get { return _cv50_xRi; }set { if (_cv50_xRi == value) return; _cv50_xRi = value; RaisePropertyChanged("cv50_xRi"); }}
    public bool cv50_yRi { get { return _cv50_yRi; }set { if (_cv50_yRi == value) return; _cv50_yRi = value; RaisePropertyChanged("cv50_yRi"); }}
    public bool cv50_nurEcke { get { return _cv50_nurEcke; }set { if (_cv50_nurEcke == value) return; _cv50_nurEcke = value; RaisePropertyChanged("cv50_nurEcke"); }}
    public bool   Fertigteil { get { return _fertigteil; } set { if (_fertigteil == value) return; _fertigteil = value; RaisePropertyChanged("Fertigteil"); } }
    public bool   Brandschutz { get { return _brandschutz; } set { if (_brandschutz == value) return; _brandschutz = value; RaisePropertyChanged("Brandschutz"); } }
    /// <summary>
    /// Silent meter setter. The notifying path is ColDistanceX_, scaled by the height factor.
    /// </summary>
    public double ColDistanceX { get { return _colDistanceX; }set { if (_colDistanceX == value) return; _colDistanceX = value; } }
    [JsonIgnore]
    public double ColDistanceX_ { get { return _colDistanceX*_hoehenEinheitWert; }set { if (_colDistanceX == value/_hoehenEinheitWert) return; _colDistanceX = value/_hoehenEinheitWert;  RaisePropertyChanged("ColDistanceX_"); }}
    public double ColDistanceY { get { return _colDistanceY; }set { if (_colDistanceY == value) return; _colDistanceY = value; }}
    [JsonIgnore]
    public double ColDistanceY_ { get { return _colDistanceY*_hoehenEinheitWert; } set { if (_colDistanceY == value / _hoehenEinheitWert) return; _colDistanceY = value / _hoehenEinheitWert;  RaisePropertyChanged("ColDistanceY_"); } }
    public bool   Col1Lever { get { return _col1Lever; }set { if (_col1Lever == value) return; _col1Lever = value; RaisePropertyChanged("Col1Lever"); }} 
    public bool   Col2Lever { get { return _col2Lever; }set { if (_col2Lever == value) return; _col2Lever = value; RaisePropertyChanged("Col2Lever"); }} 
    public bool   Col3Lever { get { return _col3Lever; }set { if (_col3Lever == value) return; _col3Lever = value; RaisePropertyChanged("Col3Lever"); }} 
    public bool   Col4Lever { get { return _col4Lever; }set { if (_col4Lever == value) return; _col4Lever = value; RaisePropertyChanged("Col4Lever"); }}
    /// <summary>
    /// Col1Loggia switches the KragarmY2 limit between LaengeY2 and LaengeY2 / 2. Its setter does
    /// not re-run that check, so the new limit applies on the next KragarmY2_ or LaengeY2_ raise.
    /// </summary>
    public bool   Col1Loggia { get { return _col1Loggia; }set { if (_col1Loggia == value) return; _col1Loggia = value; RaisePropertyChanged("Col1Loggia"); }} 
    public bool   Col2Loggia { get { return _col2Loggia; }set { if (_col2Loggia == value) return; _col2Loggia = value; RaisePropertyChanged("Col2Loggia"); }} 
    public bool   Col3Loggia { get { return _col3Loggia; }set { if (_col3Loggia == value) return; _col3Loggia = value; RaisePropertyChanged("Col3Loggia"); }} 
    public bool   Col4Loggia { get { return _col4Loggia; }set { if (_col4Loggia == value) return; _col4Loggia = value; RaisePropertyChanged("Col4Loggia"); }}
    public bool   ColInner { get { return _colInner; }set { if (_colInner == value) return; _colInner = value; RaisePropertyChanged("ColInner"); }}
    public bool   ColxOuter { get { return _colxOuter; }set { if (_colxOuter == value) return; _colxOuter = value; RaisePropertyChanged("ColxOuter"); }}
    public bool   ColxmOuter { get { return _colxmOuter; }set { if (_colxmOuter == value) return; _colxmOuter = value; RaisePropertyChanged("ColxmOuter"); }}
    public bool   ColxyOuter { get { return _colxyOuter; }set { if (_colxyOuter == value) return; _colxyOuter = value; RaisePropertyChanged("ColxyOuter"); }}
    public bool   ColymOuter { get { return _colymOuter; }set { if (_colymOuter == value) return; _colymOuter = value; RaisePropertyChanged("ColymOuter"); }}
    public bool   ColyOuter { get { return _colyOuter; }set { if (_colyOuter == value) return; _colyOuter = value; RaisePropertyChanged("ColyOuter"); }}
    public double GammaG {get { return _gammaGEdit; } set { if (_gammaGEdit == value) return; _gammaGEdit = value; RaisePropertyChanged("GammaG"); }}
    public double GammaDG {get { return _gammaDGEdit; } set { if (_gammaDGEdit == value) return; _gammaDGEdit = value; RaisePropertyChanged("GammaDG"); }}
    public double GammaQ {get { return _gammaQEdit; } set { if (_gammaQEdit == value) return; _gammaQEdit = value; RaisePropertyChanged("GammaQ"); }}
    public double Psi2 {get { return _psiEdit; } set { if (_psiEdit == value) return; _psiEdit = value; RaisePropertyChanged("Psi2"); }}
    /// <summary>
    /// Setting the factor directly leaves laengenEinheit unchanged and refreshes none of the scaled
    /// length properties. The laengenEinheit setter is the path that keeps the string and the
    /// factor in step.
    /// </summary>
    public double laengenEinheitWert {
      get {
        return _laengenEinheitWert;
      }
      set {
        if (_laengenEinheitWert == value) return;
        _laengenEinheitWert = value;
        RaisePropertyChanged("laengenEinheitWert");
      }
    }
    /// <summary>
    /// Changing the unit updates the factor and runs LaengenEinheitChanged. It then raises the unit
    /// and every scaled length with onlyChangeUnits, which fires PropertyChanged and validation but
    /// skips the main-window recalculation call.
    /// </summary>
    public string laengenEinheit {
      get {
        return _laengenEinheit;
      }
      set {
        if (_laengenEinheit == value)
          return;
        _laengenEinheit = value;
        // An unrecognised unit string keeps the previous factor, so the string and the factor can
        // then disagree.
        switch (_laengenEinheit) {
          case "m":
            _laengenEinheitWert=1.0;
            break;
          case "cm":
            _laengenEinheitWert=100.0;
            break;
          case "mm":
            _laengenEinheitWert=1000.0;
            break;
        }
        LaengenEinheitChanged(); 
        RaisePropertyChanged("laengenEinheit",false,true); 
        RaisePropertyChanged("LaengeX1_",false,true); 
        RaisePropertyChanged("LaengeY1_",false,true); 
        RaisePropertyChanged("LaengeX2_",false,true); 
        RaisePropertyChanged("LaengeY2_",false,true); 
        RaisePropertyChanged("KragarmY2_",false,true); 
        RaisePropertyChanged("LaengeX3_",false,true); 
        RaisePropertyChanged("LaengeY3_",false,true); 
        RaisePropertyChanged("KragarmX3_",false,true); 
        RaisePropertyChanged("KragarmY3_", false, true);
        RaisePropertyChanged("LaengeX4_",false,true); 
        RaisePropertyChanged("LaengeY4_",false,true); 
        RaisePropertyChanged("KragarmX4_",false,true); 
        RaisePropertyChanged("KragarmY4_", false, true);
        RaisePropertyChanged("FreieLl_", false, true);
        RaisePropertyChanged("FreieLr_", false, true);
      }
    }
    /// <summary>
    /// Same pattern for the height unit. It covers thicknesses, versatz, column distances, mesh
    /// sizes and Raster_, all without the main-window recalculation call.
    /// </summary>
    public string hoehenEinheit {
      get {
        return _hoehenEinheit;
      }
      set {
        if (_hoehenEinheit == value)
          return;
        _hoehenEinheit = value;
        switch (_hoehenEinheit){
          case "m":
            _hoehenEinheitWert=1.0;
            break;
          case "cm":
            _hoehenEinheitWert=100.0;
            break;
          case "mm":
            _hoehenEinheitWert=1000.0;
            break;
        }
        HoehenEinheitChanged();
        RaisePropertyChanged("hoehenEinheit",false,true);
        RaisePropertyChanged("hBalkon_",false,true); 
        RaisePropertyChanged("hVoute_",false,true); 
        RaisePropertyChanged("versatz_",false,true);
        RaisePropertyChanged("hDecke_",false,true); 
        RaisePropertyChanged("hWand_",false,true);
        RaisePropertyChanged("hWDVS_",false,true);
        RaisePropertyChanged("ColDistanceX_",false,true);
        RaisePropertyChanged("ColDistanceY_",false,true);
        RaisePropertyChanged("MeshSizeBasic_",false,true);
        RaisePropertyChanged("MeshSizeLoggia_",false,true);
        RaisePropertyChanged("MeshSizeInner_",false,true);
        RaisePropertyChanged("MeshSizeOuter_",false,true);
        RaisePropertyChanged("MeshSizeFree_",false,true);
        RaisePropertyChanged("Raster_",false,true);

      }
    }
    /// <summary>
    /// Direct factor setter. Unlike hoehenEinheit, it refreshes none of the scaled height
    /// properties.
    /// </summary>
    public double hoehenEinheitWert {
      get {
        return _hoehenEinheitWert;
      }
      set {
        if (_hoehenEinheitWert == value) return;
        _hoehenEinheitWert = value;
        RaisePropertyChanged("hoehenEinheitWert");
      }
    }
    public double Feder_tz { get { return _feder_tz; }set { if (_feder_tz == value) return; _feder_tz = value; RaisePropertyChanged("Feder_tz"); }}
    public double Feder_m { get { return _feder_m; }set { if (_feder_m == value) return; _feder_m = value; RaisePropertyChanged("Feder_m"); }}
    /// <summary>
    /// Silent setter. Eta_m_ is the notifying percent view, and it raises Eta_m so that the
    /// indexer's Eta_m case runs.
    /// </summary>
    public double Eta_m { get { return _eta_m; }set { if (_eta_m == value) return; _eta_m = value; } }
    /// <summary>
    /// Percent view: entering 80 stores 0.8. Unlike the scaled geometry views it has no
    /// [JsonIgnore], so Json.NET writes it alongside Eta_m.
    /// </summary>
    public double Eta_m_ { get { return _eta_m * 100.0; } set { if (_eta_m*100.0 == value) return; _eta_m = value / 100.0; RaisePropertyChanged("Eta_m"); }}
    public double Eta_v { get { return _eta_v; }set { if (_eta_v == value) return; _eta_v = value; RaisePropertyChanged("Eta_v"); } }
    /// <summary>
    /// Same percent view for Eta_v. Both Eta_v setters raise Eta_v, which the indexer checks
    /// against Const.maxEtaV.
    /// </summary>
    public double Eta_v_ { get { return _eta_v * 100.0; } set { if (_eta_v*100.0 == value) return; _eta_v = value / 100.0; RaisePropertyChanged("Eta_v"); }}
    /// <summary>
    /// Stored without notification, like the meter-valued mesh and raster properties below, whose
    /// scaled views are the notifying path.
    /// </summary>
    public int FontSizeForces { get { return fontSizeForces; }set { if (fontSizeForces == value) return; fontSizeForces = value; }}
    public double MeshSizeBasic { get { return _meshSizeBasic; }set { if (_meshSizeBasic == value) return; _meshSizeBasic = value; } }
    [JsonIgnore]
    public double MeshSizeBasic_ { get { return _meshSizeBasic * _hoehenEinheitWert; }set { if (_meshSizeBasic == value / _hoehenEinheitWert) return; _meshSizeBasic = value / _hoehenEinheitWert; RaisePropertyChanged("MeshSizeBasic_"); }}
    public double MeshSizeLoggia { get { return _meshSizeLoggia; }set { if (_meshSizeLoggia == value) return; _meshSizeLoggia = value; }}
    [JsonIgnore]
    public double MeshSizeLoggia_ { get { return _meshSizeLoggia * _hoehenEinheitWert; }set { if (_meshSizeLoggia == value / _hoehenEinheitWert) return; _meshSizeLoggia = value / _hoehenEinheitWert; RaisePropertyChanged("MeshSizeLoggia_"); }}
    public double MeshSizeInner { get { return _meshSizeInner; }set { if (_meshSizeInner == value) return; _meshSizeInner = value; } }
    [JsonIgnore]
    public double MeshSizeInner_ { get { return _meshSizeInner * _hoehenEinheitWert; }set { if (_meshSizeInner == value / _hoehenEinheitWert) return; _meshSizeInner = value / _hoehenEinheitWert; RaisePropertyChanged("MeshSizeInner_"); }}
    public double MeshSizeOuter { get { return _meshSizeOuter; }set { if (_meshSizeOuter == value) return; _meshSizeOuter = value; } }
    [JsonIgnore]
    public double MeshSizeOuter_ { get { return _meshSizeOuter * _hoehenEinheitWert; } set { if (_meshSizeOuter == value / _hoehenEinheitWert) return; _meshSizeOuter = value / _hoehenEinheitWert; RaisePropertyChanged("MeshSizeOuter_"); } }
    public double MeshSizeFree { get { return _meshSizeFree; }set { if (_meshSizeFree == value) return; _meshSizeFree = value; } }
    [JsonIgnore]
    public double MeshSizeFree_ { get { return _meshSizeFree * _hoehenEinheitWert; }set { if (_meshSizeFree == value / _hoehenEinheitWert) return; _meshSizeFree = value / _hoehenEinheitWert; RaisePropertyChanged("MeshSizeFree_"); }}
    public double Raster { get { return _raster; }set { if (_raster == value) return; _raster = value; } }
    [JsonIgnore]
    public double Raster_ { get { return _raster * _hoehenEinheitWert; }set { if (_raster == value / _hoehenEinheitWert) return; _raster = value / _hoehenEinheitWert; RaisePropertyChanged("Raster_"); }}
    /// <summary>
    /// The first two tip strings notify on change; the two that follow store silently.
    /// </summary>
    public string TipIsoProHeaderValue { get { return _tipIsoProHeaderValue; }set { if (_tipIsoProHeaderValue == value) return; _tipIsoProHeaderValue = value; RaisePropertyChanged("TipIsoProHeaderValue"); }}
    public string TipIsoProValue { get { return _tipIsoProValue; }set { if (_tipIsoProValue == value) return; _tipIsoProValue = value; RaisePropertyChanged("TipIsoProValue"); }}
    public string TipIsoMaxxHeaderValue { get { return _tipIsoMaxxHeaderValue; }set { if (_tipIsoMaxxHeaderValue == value) return; _tipIsoMaxxHeaderValue = value; }}
    public string TipIsoMaxxValue { get { return _tipIsoMaxxValue; }set { if (_tipIsoMaxxValue == value) return; _tipIsoMaxxValue = value; }}
    public double ConnectedLengthBasic {
      get {
        return connectedLengthBasic;
      }
      set {
        if (connectedLengthBasic == value) return;
        connectedLengthBasic = value;
      }
    }    
    public double ConnectedLengthLoggia {
      get {
        return connectedLengthLoggia;
      }
      set {
        if (connectedLengthLoggia == value) return;
        connectedLengthLoggia = value;
      }
    }
    public double ConnectedLengthInnerLeft {
      get {
        return connectedLengthInnerLeft;
      }
      set {
        if (connectedLengthInnerLeft == value) return;
        connectedLengthInnerLeft = value;
      }
    }
    public double ConnectedLengthInnerTop {
      get {
        return connectedLengthInnerTop;
      }
      set {
        if (connectedLengthInnerTop == value) return;
        connectedLengthInnerTop = value;
      }
    }
    public double ConnectedLengthOuterTop {
      get {
        return connectedLengthOuterTop;
      }
      set {
        if (connectedLengthOuterTop == value) return;
        connectedLengthOuterTop = value;
      }
    }
    public double ConnectedLengthOuterRight {
      get {
        return connectedLengthOuterRight;
      }
      set {
        if (connectedLengthOuterRight == value) return;
        connectedLengthOuterRight = value;
      }
    }
    public double FreeInputChanged {
      get {
        return freeInputChanged;
      }
      set {
        if (freeInputChanged == value) return;
        freeInputChanged = value;
        RaisePropertyChanged("freeInputChanged");
      }
    }
    /// <summary>
    /// A new code re-checks hBalkon_ through the validation path and raises hDecke_ and hWand_
    /// fully.
    /// </summary>
    public Code CodeChanged {get { return codeChanged; }set { if (codeChanged == value) return; codeChanged = value; RaisePropertyChanged("hBalkon_", true); RaisePropertyChanged("hDecke_");  RaisePropertyChanged("hWand_"); }}
    public bool RecreateIso { get { return _recreateIso; }set { if (_recreateIso == value) return; _recreateIso = value; }}
    public bool IsoInfoAvailable { get { return _isoInfoAvailable; }set { if (_isoInfoAvailable == value) return; _isoInfoAvailable = value; }}
    public bool ResultAvailable { get { return _resultAvailable; }set { if (_resultAvailable == value) return; _resultAvailable = value; }}
    public bool BemessungErfolgreich { get { return bemessungErfolgreich; } set { if (bemessungErfolgreich == value) return; bemessungErfolgreich = value; RaisePropertyChanged("BemessungErfolgreich"); } }
    public bool CustomIsoPropChanched {get { return customIsoPropChanched; }set { if (customIsoPropChanched == value) return; customIsoPropChanched = value; RaisePropertyChanged("CustomIsoPropChanched"); }}
    public bool BemessungOK { get { return bemessungOK; }set { if (bemessungOK == value) return; bemessungOK = value; }}
    public bool OrderSelected {get { return orderSelected; }set { if (orderSelected == value) return; orderSelected = value; RaisePropertyChanged("OrderSelected"); }}
    public bool ReportSelected {get { return reportSelected; }set { if (reportSelected == value) return; reportSelected = value; RaisePropertyChanged("ReportSelected"); }}
    public bool RequestSelected {get { return requestSelected; }set { if (requestSelected == value) return; requestSelected = value; RaisePropertyChanged("RequestSelected"); }}
    
    #endregion // Properties

    #region PropertyChanged

    /// <summary>
    /// Declared here and raised only by the private RaisePropertyChanged. With no subscriber, full
    /// notifications stop before validation and before any main-window call.
    /// </summary>
    public event PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Works in two modes. With onlyErrorCheck it only runs the indexer for fieldName, which
    /// updates inputFehler and may cascade, and it fires no event. Otherwise it needs a subscriber,
    /// fires PropertyChanged, marks the parent component changed and runs the same validation.
    /// Then, unless the name is in noCalcNeeded or onlyChangeUnits is set, it calls one main-window
    /// handler.
    /// </summary>
    private void RaisePropertyChanged(string fieldName, bool onlyErrorCheck = false, bool onlyChangeUnits = false)
    {
      if (onlyErrorCheck) {
        // The returned message is discarded. The indexer's writes to inputFehler and
        // MainWindow.checkInputMessage are what matter.
        string ss = this[fieldName];
        return;
      }
      // Without subscribers the method returns before SetChanged and validation, so changes made
      // before the view binds leave inputFehler untouched.
      if (PropertyChanged == null) return;
      PropertyChanged(this, new PropertyChangedEventArgs(fieldName));
      // The component is marked changed before validation, so it is marked even when the new value
      // fails its check.
      SetChanged();
      string s = this[fieldName];

      // bemessungNeeded is tested before noSetIsoNeeded, so a name in both sets calls only
      // PositionBemessungValueChanged. A name in neither set calls PositionValueChanged.
      if (!EventChangeLists.noCalcNeeded.Contains(fieldName) && !onlyChangeUnits)
      {
        if (EventChangeLists.bemessungNeeded.Contains(fieldName)) {
          Global.mw.PositionBemessungValueChanged();
        } else if (EventChangeLists.noSetIsoNeeded.Contains(fieldName)) {
          Global.mw.PositionCustomIsoValueChanged();
        } else {
          Global.mw.PositionValueChanged();
        }
      }
    }
    #endregion

    #region Hilfsmethoden
    /// <summary>
    /// Searches every project and component for the one whose PositionList contains this instance
    /// and returns the first match. The scan is linear in the number of components and runs on
    /// every validation. Any exception, for example when Global.projects is null, yields null.
    /// </summary>
    public IsoBauteil_ GetParent(){
      try {
        foreach (var prj in Global.projects.ProjectList){
          foreach (var bt in prj.BauteilList){
            if (bt.PositionList.Contains(this)) return bt;
          }
        }        
        return null;
      } catch (Exception) {
        return null;
      }  
    }
    /// <summary>
    /// Passes the change mark to the owning component. A position not yet placed in any component
    /// is ignored, and any exception is swallowed.
    /// </summary>
    public void SetChanged()  {
      try {
        var bt = GetParent();
        if (bt!=null)
          bt.SetChanged();

      } catch (Exception) {
      }
    }

    /// <summary>
    /// Reassigns each height-scaled property from its meter value times the current factor. The
    /// scaled setter divides by the same factor, so where the round trip gives back the stored
    /// value it returns early. Only values altered by floating-point rounding are rewritten and
    /// raised.
    /// </summary>
    public void HoehenEinheitChanged(){
      double hoehenEinheit = hoehenEinheitWert;
      MeshSizeBasic_   = _meshSizeBasic   * hoehenEinheit;
      MeshSizeLoggia_  = _meshSizeLoggia  * hoehenEinheit;
      MeshSizeInner_   = _meshSizeInner   * hoehenEinheit;
      MeshSizeOuter_   = _meshSizeOuter   * hoehenEinheit;
      MeshSizeFree_    = _meshSizeFree    * hoehenEinheit;
      Raster_          = _raster          * hoehenEinheit;
      hBalkon_         = _hBalkon         * hoehenEinheit;
      hVoute_          = _hVoute          * hoehenEinheit;
      versatz_         = _versatz         * hoehenEinheit;
      hDecke_          = _hDecke          * hoehenEinheit;
      hWand_           = _hWand           * hoehenEinheit;
      hWDVS_           = _hWDVS           * hoehenEinheit;
      ColDistanceX_    = _colDistanceX    * hoehenEinheit;
      ColDistanceY_    = _colDistanceY    * hoehenEinheit;
    }
    
    /// <summary>
    /// Same round trip for the length-scaled properties with laengenEinheitWert. The view refresh
    /// comes from the onlyChangeUnits notifications that the laengenEinheit setter raises
    /// afterwards.
    /// </summary>
    public void LaengenEinheitChanged(){
      double laengenEinheit = laengenEinheitWert;
      LaengeX1_         = _laengeX1      * laengenEinheit;
      LaengeY1_         = _laengeY1      * laengenEinheit;
      LaengeX2_         = _laengeX2      * laengenEinheit;
      LaengeY2_         = _laengeY2      * laengenEinheit;
      KragarmY2_        = _kragarmY2     * laengenEinheit;
      LaengeX3_         = _laengeX3      * laengenEinheit;
      LaengeY3_         = _laengeY3      * laengenEinheit;
      KragarmX3_        = _kragarmX3     * laengenEinheit;
      KragarmY3_        = _kragarmY3     * laengenEinheit;
      LaengeX4_         = _laengeX4      * laengenEinheit;
      LaengeY4_         = _laengeY4      * laengenEinheit;
      KragarmX4_        = _kragarmX4     * laengenEinheit; 
      KragarmY4_        = _kragarmY4     * laengenEinheit;
      FreieLl_          = _freieLl       * laengenEinheit;
      FreieLr_         = _freieLr        * laengenEinheit;
    }

    #endregion

    #endregion  //methods

    #region IDataErrorInfo
    /// <summary>
    /// The result and list properties replace the stored instance without notification or null
    /// checks. The hWand_ case iterates the element lists and FreeEdgeList, so none of them may be
    /// null when that check runs.
    /// </summary>
    public FEResult FEResult { get { return feResult; } set { feResult = value; } }
    public List<IsoElementInfo> BasicEleList {get { return basicEleList; }set { basicEleList = value; }}
    public List<IsoElementInfo> LoggiaTopEleList { get { return loggiaTopEleList; }set { loggiaTopEleList = value; }}
    public List<IsoElementInfo> LoggiaLeftEleList { get { return loggiaLeftEleList; }set { loggiaLeftEleList = value; }}
    public List<IsoElementInfo> LoggiaRightEleList { get { return loggiaRightEleList; }set { loggiaRightEleList = value; }}
    public List<IsoElementInfo> InnerTopEleList { get { return innerTopEleList; }set { innerTopEleList = value; }}
    public List<IsoElementInfo> InnerLeftEleList {get { return innerLeftEleList; }set { innerLeftEleList = value; }}
    public List<IsoElementInfo> OuterTopEleList { get { return outerTopEleList; }set { outerTopEleList = value; }}
    public List<IsoElementInfo> OuterRightEleList { get { return outerRightEleList; }set { outerRightEleList = value; }}
    public List<List<IsoElementInfo>> BasicEleLists {get { return basicEleLists; }set { basicEleLists = value; }}
    public List<List<IsoElementInfo>> LoggiaEleLists {get { return loggiaEleLists; }set { loggiaEleLists = value; }}
    public List<List<IsoElementInfo>> InnerEleLists {get { return innerEleLists; }set { innerEleLists = value; }}
    public List<List<IsoElementInfo>> OuterEleLists {get { return outerEleLists; }set { outerEleLists = value; }}
    public List<List<IsoElementInfo>> FreeEleLists {get { return freeEleLists; }set { freeEleLists = value; }}
    public List<Point> BasicEdgePoints {get { return basicEdgePoints; }set { basicEdgePoints = value; }}
    public List<Point> LoggiaEdgePoints {get { return loggiaEdgePoints; }set { loggiaEdgePoints = value; }}
    public List<Point> InnerEdgePoints {get { return innerEdgePoints; }set { innerEdgePoints = value; }}
    public List<Point> OuterEdgePoints {get { return outerEdgePoints; }set { outerEdgePoints = value; }}
    public List<EdgeNode> FreeEdgeNodes {get { return freeEdgeNodes; }set { freeEdgeNodes = value; }}
    public List<FreeEdge> FreeEdgeList {get { return freeEdgeList; }set { freeEdgeList = value; }}
    public List<Column> ColumnListBasic { get { return columnListBasic; } set { columnListBasic = value; } }
    public List<Column> ColumnListLoggia { get { return columnListLoggia; } set { columnListLoggia = value; } }
    public List<Column> ColumnListInner {get { return columnListInner; } set {  columnListInner = value; }   }
    public  List<Column> ColumnListOuter {get { return columnListOuter; } set {  columnListOuter = value; }   }
    public  List<Column> ColumnListFree {get { return columnListFree; } set {  columnListFree = value; }   }
    public  List<LineLoad> LineLoadList {get { return lineLoadList; } set {  lineLoadList = value; }   }

    /// <summary>
    /// The object-level error is always empty; all messages come from the per-property indexer.
    /// </summary>
    public string Error {
      get {
        return string.Empty;
      }
    }

    /// <summary>
    /// Per-property validation for IDataErrorInfo. It returns an empty string when the position has
    /// no parent component or project. Otherwise it runs the case for columnName, clears and
    /// possibly sets the matching inputFehler field, may re-check dependent names through
    /// RaisePropertyChanged(..., true), and stores its message in MainWindow.checkInputMessage.
    /// Nested checks write that field first, so the outermost case's message is what remains.
    /// </summary>
    public string this[string columnName] {
      get {
        double max;
        var bt = GetParent();
        if (bt == null) return "";

        var prj = bt.GetParent();
        if (prj == null) return "";

        // The project's code indexes the second dimension of the Const limit tables, with
        // (int)BalkonTyp as the first.
        int code = (int)prj.Code;

        // str keeps the last message built in the case. A name without a case, or a value passing
        // its checks, returns empty.
        string str = string.Empty;
        switch (columnName) {
        // Allgemeine Werte im Zusammenhang mit ALLEN Balkonarten
          case "BalkonTyp":
            // The balcony type changes the ColDistanceY_ limit, so both column distances are
            // re-checked. Exceptions from these nested checks are swallowed.
            try {
              RaisePropertyChanged("ColDistanceX_", true);
            } catch { }
            try {
              RaisePropertyChanged("ColDistanceY_", true);
            } catch { }            
            break;
          
          case "DaemmungTyp":
            try {
              RaisePropertyChanged("hWand_", true);
            } catch { }
            break;
          
          case "hBalkon_":
            inputFehler.hBalkon = null;
            // Limits come from Const.minH_Balkon and Const.maxH_Balkon by balcony type and code,
            // and the message shows them in the current height unit.
            if (hBalkon < Const.minH_Balkon[(int)BalkonTyp, code]) {
              str = string.Format(MainWindow.Sprachliste[108], Const.minH_Balkon[(int)BalkonTyp, code] * hoehenEinheitWert, hoehenEinheit);
              inputFehler.hBalkon = MainWindow.Sprachliste[21] + ": " + str;
            }
            if (hBalkon > Const.maxH_Balkon[(int)BalkonTyp, code]) {
              str = string.Format(MainWindow.Sprachliste[109], Const.maxH_Balkon[(int)BalkonTyp, code] * hoehenEinheitWert, hoehenEinheit);
              inputFehler.hBalkon = MainWindow.Sprachliste[21] + ": " + str;
            }
            // hIsoManuell has no case in this switch, so that nested call only writes an empty
            // message. hVoute_ is re-checked because its rule subtracts hVoute from hBalkon.
            try {
              RaisePropertyChanged("hIsoManuell", true);
            }
            catch { }
            try {
              RaisePropertyChanged("hVoute_", true);
            } catch { }
            break;

          case "hVoute_":
            inputFehler.hVoute = null;
            // The rule applies only to BalconyType.Basic; for other types the message field stays
            // cleared.
            if (BalkonTyp != BalconyType.Basic) break;
            // Example: hBalkon 0.20 and hVoute 0.05 leave 0.15, which must be at least
            // Const.minH_Balkon_Voute.
            if (hBalkon-hVoute < Const.minH_Balkon_Voute) {
              str = string.Format(MainWindow.Sprachliste[334], Const.minH_Balkon_Voute*hoehenEinheitWert, hoehenEinheit);
              inputFehler.hVoute = MainWindow.Sprachliste[333] + ": " + str;
            }
            break;

          case "versatz_":
            inputFehler.Versatz = null;
            // Other connection types skip the check entirely, leaving inputFehler.Versatz null.
            if (AnschlussTyp!=MemberType.WandOben && AnschlussTyp!=MemberType.PlatteOben && AnschlussTyp!=MemberType.PlatteUnten) break;
            // There are three failing outcomes: above Const.maxOffset, below Const.minOffset
            // (shown negated in the message), or a nonzero magnitude under 0.08. Example: 0.05
            // fails the third test, 0 passes, and 0.000001 passes because it rounds to 0 at five
            // decimals.
            if (versatz>Const.maxOffset) {
              str=string.Format(MainWindow.Sprachliste[110], Const.maxOffset*hoehenEinheitWert, hoehenEinheit);
              inputFehler.Versatz = MainWindow.Sprachliste[22] + ": " + str;
            }
            else if (versatz<Const.minOffset) {
              str=string.Format(MainWindow.Sprachliste[110], -Const.minOffset*hoehenEinheitWert, hoehenEinheit);
              inputFehler.Versatz = MainWindow.Sprachliste[22] + ": " + str;
            }
            else if (versatz < 0.08 && versatz > -0.08 && Math.Round(versatz,5) != 0) {
              str = string.Format(MainWindow.Sprachliste[400], 0.08*hoehenEinheitWert, hoehenEinheit);
              inputFehler.Versatz = MainWindow.Sprachliste[22] + ": " + str;
            }
            break;
          
          case "hDecke_":
            inputFehler.hDecke = null;
            // The lower limit depends on balcony type and code. The upper limit Const.maxHDecke is
            // the same for all.
            if (hDecke<Const.minHDecke[(int)BalkonTyp,code]) {
              str=string.Format(MainWindow.Sprachliste[162],Const.minHDecke[(int)BalkonTyp,code]*hoehenEinheitWert,hoehenEinheit);
              inputFehler.hDecke = MainWindow.Sprachliste[21] + ": " + str;
            }
            if (hDecke>Const.maxHDecke) {
              str=string.Format(MainWindow.Sprachliste[163],Const.maxHDecke*hoehenEinheitWert,hoehenEinheit);
              inputFehler.hDecke = MainWindow.Sprachliste[21] + ": " + str;
            }
            // hDecke feeds the hIsoIndex check when AnschlussTyp is WandOben, so that check is
            // re-run here.
            try {
              RaisePropertyChanged("hIsoIndex", true);
            } catch { }
            break;
          
          case "hWand_":
            inputFehler.hWand = null;

            //prüfen, ob eine Mindestdicke bei Wand-Anschlüssen wegen Iso-Typen vorliegt
            var minHWand = Const.minHWand;
            // The minimum starts at Const.minHWand and becomes Const.minHWandWoWu for WandOben and
            // WandUnten, and for any other connection type with a nonzero versatz.
            if (AnschlussTyp == MemberType.WandOben || AnschlussTyp == MemberType.WandUnten || (AnschlussTyp != MemberType.WandOben && AnschlussTyp != MemberType.WandUnten && versatz != 0.0 ))
              minHWand = Const.minHWandWoWu;

            // Then the element lists of the current balcony type are scanned, and each match
            // overwrites minHWand. The last matching element in list order therefore decides the
            // minimum: 0.175 for IP120_Var, Const.minHWandWoWu_A_CH for the other two types
            // tested.
            switch (BalkonTyp) {
              case BalconyType.Basic:
                foreach(var ele in BasicEleList) {
                  if (ele.isoTyp is IsoPro_A_IP_Var || ele.isoTyp is IsoPro_CH_IP_Var) 
                    minHWand = Const.minHWandWoWu_A_CH;
                  if (ele.isoTyp is IP120_Var) 
                    minHWand = 0.175;
                }
              break;
              case BalconyType.Loggia:
                foreach(var ele in LoggiaTopEleList) {
                  if (ele.isoTyp is IsoPro_A_IP_Var || ele.isoTyp is IsoPro_CH_IP_Var) 
                    minHWand = Const.minHWandWoWu_A_CH;
                  if (ele.isoTyp is IP120_Var) 
                    minHWand = 0.175;
                }
              break;
              case BalconyType.InsideCorner:
                foreach(var ele in InnerLeftEleList) {
                  if (ele.isoTyp is IsoPro_A_IP_Var || ele.isoTyp is IsoPro_CH_IP_Var) 
                    minHWand = Const.minHWandWoWu_A_CH;
                  if (ele.isoTyp is IP120_Var) 
                    minHWand = 0.175;
                }
                foreach(var ele in InnerTopEleList) {
                  if (ele.isoTyp is IsoPro_A_IP_Var || ele.isoTyp is IsoPro_CH_IP_Var) 
                    minHWand = Const.minHWandWoWu_A_CH;
                  if (ele.isoTyp is IP120_Var) 
                    minHWand = 0.175;
                }
                break;
              case BalconyType.OutsideCorner:
                foreach(var ele in OuterTopEleList) {
                  if (ele.isoTyp is IsoPro_A_IP_Var || ele.isoTyp is IsoPro_CH_IP_Var) 
                    minHWand = Const.minHWandWoWu_A_CH;
                  if (ele.isoTyp is IP120_Var) 
                    minHWand = 0.175;
                }
                foreach(var ele in OuterRightEleList) {
                  if (ele.isoTyp is IsoPro_A_IP_Var || ele.isoTyp is IsoPro_CH_IP_Var) 
                    minHWand = Const.minHWandWoWu_A_CH;
                  if (ele.isoTyp is IP120_Var) 
                    minHWand = 0.175;
                }
                break;
              case BalconyType.Free:
                foreach (var edge in FreeEdgeList) {
                  // Only the first element list of each free edge is scanned.
                  foreach(var ele in edge.eleLists[0]) {
                    if (ele.isoTyp is IsoPro_A_IP_Var || ele.isoTyp is IsoPro_CH_IP_Var) 
                      minHWand = Const.minHWandWoWu_A_CH;
                    if (ele.isoTyp is IP120_Var) 
                      minHWand = 0.175;
                  }
                }
                break;
            }

            // Checked against the resulting minimum and Const.maxHWand. Example: with the minimum
            // at 0.175 and hWand 0.16, the message states 17.5 when the height unit is cm.
            if (hWand<minHWand) {
              str=string.Format(MainWindow.Sprachliste[401],minHWand*hoehenEinheitWert,hoehenEinheit);
              inputFehler.hWand = MainWindow.Sprachliste[170] + ": " + str;
            }
            if (hWand>Const.maxHWand) {
              str=string.Format(MainWindow.Sprachliste[165],Const.maxHWand*hoehenEinheitWert,hoehenEinheit);
              inputFehler.hWand = MainWindow.Sprachliste[170] + ": " + str;
            }
            break;

          case "hWDVS_":
            if (hWDVS>Const.maxHWDVS) {
              str=string.Format(MainWindow.Sprachliste[185],Const.maxHWDVS*hoehenEinheitWert,hoehenEinheit);
            }
            break;
            
          case "hIsoIndex":
            inputFehler.hIso = null;
            // With AnschlussTyp WandOben, the compared thickness is the smaller of hBalkon and
            // hDecke.
            double tmpHBalkon = hBalkon;            
            if (AnschlussTyp==MemberType.WandOben) 
                tmpHBalkon = Math.Min(tmpHBalkon, hDecke);            
            // The index comes from the thickness t: (t - 0.16) * 100 is rounded to one decimal,
            // clamped to 0..9, then truncated by the int cast. Examples: 0.18 gives 2, 0.207 gives
            // 4.7 and so 4, 0.15 gives 0, and 0.30 gives 9.
            int hIsoIndex = (int)Math.Max(0, Math.Min (Math.Round((tmpHBalkon-0.16)*100.0, 1), 9.0));
            // A nonzero hIsoManuell replaces the computed index with hIsoIndexMan as it stands.
            if (hIsoManuell != 0) {
              hIsoIndex = hIsoIndexMan;
            }
            // Fails when the element height for that index, divided by 1000, exceeds the compared
            // thickness. When hDecke capped the thickness, a different message is used.
            if (IsoTyp.Elementhoehe[hIsoIndex]/1000.0 > tmpHBalkon) {
              str = string.Format(MainWindow.Sprachliste[316]);
              if (tmpHBalkon!=hBalkon) {
                str = string.Format(MainWindow.Sprachliste[388]);
              }
              inputFehler.hIso = MainWindow.Sprachliste[203] + ": " + str;
            }
            break;
          
          // Length checks run only while the matching balcony type is active, so values of the
          // other types keep a cleared message.
          case "LaengeX1_":
            inputFehler.LaengeX1 = null;
            if (BalkonTyp==BalconyType.Basic) {
              // max starts at Const.maxLxLeverPro and switches to Const.maxLxLeverMaxx for any
              // damping type other than the one compared here.
              max=Const.maxLxLeverPro;
              if (DaemmungTyp!=DampingType.ISOPRO)
                max=Const.maxLxLeverMaxx;
              if (LaengeX1<Const.minLxLever) {
                str=string.Format(MainWindow.Sprachliste[111],Const.minLxLever*laengenEinheitWert,laengenEinheit);
                inputFehler.LaengeX1 = MainWindow.Sprachliste[23] + ": " + str;
              }
              if (LaengeX1>max) {
                str=string.Format(MainWindow.Sprachliste[112],max*laengenEinheitWert,laengenEinheit);
                inputFehler.LaengeX1 = MainWindow.Sprachliste[23] + ": " + str;
              }
            }
            break;
          
          case "LaengeY1_":
            inputFehler.LaengeY1 = null;
            if (BalkonTyp==BalconyType.Basic) {
              if (LaengeY1<Const.minLyLever) {
                str=string.Format(MainWindow.Sprachliste[113],Const.minLyLever*laengenEinheitWert,laengenEinheit);
                inputFehler.LaengeY1 = MainWindow.Sprachliste[24] + ": " + str;
              }
              if (LaengeY1>Const.maxLyLever) {
                str=string.Format(MainWindow.Sprachliste[114],Const.maxLyLever*laengenEinheitWert,laengenEinheit);
                inputFehler.LaengeY1 = MainWindow.Sprachliste[24] + ": " + str;
              }
              // The ColDistanceY_ limit for Basic is LaengeY1 / 2, so the column distance is
              // re-checked.
              RaisePropertyChanged("ColDistanceY_", true);
            }
            break;
          
          case "LaengeX2_":
            inputFehler.LaengeX2 = null;
            if (BalkonTyp==BalconyType.Loggia) {
              max=Const.maxLxLoggiaPro;
              if (DaemmungTyp!=DampingType.ISOPRO)
                max=Const.maxLxLoggiaMaxx;
              if (LaengeX2<Const.minLxLoggia) {
                str=string.Format(MainWindow.Sprachliste[115],Const.minLxLoggia*laengenEinheitWert,laengenEinheit);
                inputFehler.LaengeX2 = MainWindow.Sprachliste[23] + ": " + str;
              }
              if (LaengeX2>max) {
                str=string.Format(MainWindow.Sprachliste[116],max*laengenEinheitWert,laengenEinheit);
                inputFehler.LaengeX2 = MainWindow.Sprachliste[23] + ": " + str;
              }
            }
            break;
          
          case "LaengeY2_":
            inputFehler.LaengeY2 = null;
            if (BalkonTyp==BalconyType.Loggia) {
              if (LaengeY2<Const.minLyLoggia) {
                str=string.Format(MainWindow.Sprachliste[117],Const.minLyLoggia*laengenEinheitWert,laengenEinheit);
                inputFehler.LaengeY2 = MainWindow.Sprachliste[24] + ": " + str;
              }
              if (LaengeY2>Const.maxLyLoggia) {
                str=string.Format(MainWindow.Sprachliste[118],Const.maxLyLoggia*laengenEinheitWert,laengenEinheit);
                inputFehler.LaengeY2 = MainWindow.Sprachliste[24] + ": " + str;
              }
              RaisePropertyChanged("KragarmY2_", true);
            }
            break;
          
          case "KragarmY2_":
            inputFehler.KragarmY2 = null;
            if (BalkonTyp==BalconyType.Loggia) {
              // With Col1Loggia the side length may reach LaengeY2, otherwise half of it. Example:
              // LaengeY2 1.5 gives 1.5 or 0.75, and the default KragarmY2 of 0.3 passes either
              // way. The Loggia column limit is KragarmY2 / 2, hence the ColDistanceY_ re-check.
              max=(Col1Loggia)?LaengeY2:LaengeY2/2.0;
              if (KragarmY2>max) {
                str=string.Format(MainWindow.Sprachliste[179],max*laengenEinheitWert,laengenEinheit);
                inputFehler.KragarmY2 = MainWindow.Sprachliste[26] + ": " + str;
              }
              RaisePropertyChanged("ColDistanceY_", true);
            }
            break;
          
          case "LaengeX3_":
            inputFehler.LaengeX3 = null;
            if (BalkonTyp==BalconyType.InsideCorner) {
              max=Const.maxLxInnerPro;
              if (DaemmungTyp!=DampingType.ISOPRO)
                max=Const.maxLxInnerMaxx;
              if (LaengeX3<Const.minLxInner) {
                str=string.Format(MainWindow.Sprachliste[120],Const.minLxInner*laengenEinheitWert,laengenEinheit);
                inputFehler.LaengeX3 = MainWindow.Sprachliste[23] + ": " + str;
              }
              if (LaengeX3>max) {
                str=string.Format(MainWindow.Sprachliste[121],max*laengenEinheitWert,laengenEinheit);
                inputFehler.LaengeX3 = MainWindow.Sprachliste[23] + ": " + str;
              }
            }
            break;
          
          case "LaengeY3_":
            inputFehler.LaengeY3 = null;
            if (BalkonTyp==BalconyType.InsideCorner) {
              // Unlike the Basic and Loggia depth checks, the InsideCorner depth limit also
              // follows the damping type.
              max=Const.maxLyInnerPro;
              if (DaemmungTyp!=DampingType.ISOPRO)
                max=Const.maxLyInnerMaxx;
              if (LaengeY3<Const.minLyInner) {
                str=string.Format(MainWindow.Sprachliste[122],Const.minLyInner*laengenEinheitWert,laengenEinheit);
                inputFehler.LaengeY3 = MainWindow.Sprachliste[24] + ": " + str;
              }
              if (LaengeY3>max) {
                str=string.Format(MainWindow.Sprachliste[123],max*laengenEinheitWert,laengenEinheit);
                inputFehler.LaengeY3 = MainWindow.Sprachliste[24] + ": " + str;
              }
              // The InsideCorner column limit is (LaengeY3 + KragarmY3) / 2, so both of these
              // lengths re-check it.
              RaisePropertyChanged("ColDistanceY_", true);
            }
            break;
          
          case "KragarmX3_":
            inputFehler.KragarmX3 = null;
            if (BalkonTyp==BalconyType.InsideCorner) {
              // Only an upper bound applies to the inner side lengths.
              if (KragarmX3>Const.maxLkxInner) {
                str=string.Format(MainWindow.Sprachliste[124],Const.maxLkxInner*laengenEinheitWert,laengenEinheit);
                inputFehler.KragarmX3 = MainWindow.Sprachliste[25] + ": " + str;
              }
            }
            break;
          
          case "KragarmY3_":
            inputFehler.KragarmY3 = null;
            if (BalkonTyp==BalconyType.InsideCorner) {
              if (KragarmY3>Const.maxLkyInner) {
                str=string.Format(MainWindow.Sprachliste[125],Const.maxLkyInner*laengenEinheitWert,laengenEinheit);
                inputFehler.KragarmY3 = MainWindow.Sprachliste[26] + ": " + str;
              }
              RaisePropertyChanged("ColDistanceY_", true);
            }
            break;
          
          case "LaengeX4_":
            inputFehler.LaengeX4 = null;
            if (BalkonTyp==BalconyType.OutsideCorner) {
              max=Const.maxLxOuterPro;
              if (DaemmungTyp!=DampingType.ISOPRO)
                max=Const.maxLxOuterMaxx;
              if (LaengeX4<Const.minLxOuter) {
                str=string.Format(MainWindow.Sprachliste[126],Const.minLxOuter*laengenEinheitWert,laengenEinheit);
                inputFehler.LaengeX4 = MainWindow.Sprachliste[23] + ": " + str;
              }
              if (LaengeX4>max) {
                str=string.Format(MainWindow.Sprachliste[127],max*laengenEinheitWert,laengenEinheit);
                inputFehler.LaengeX4 = MainWindow.Sprachliste[23] + ": " + str;
              }
            }
            break;

          case "LaengeY4_":
            inputFehler.LaengeY4 = null;
            if (BalkonTyp==BalconyType.OutsideCorner) {
              max=Const.maxLyOuterPro;
              if (DaemmungTyp!=DampingType.ISOPRO)
                max=Const.maxLyOuterMaxx;
              if (LaengeY4<Const.minLyOuter) {
                str=string.Format(MainWindow.Sprachliste[128],Const.minLyOuter*laengenEinheitWert,laengenEinheit);
                inputFehler.LaengeY4 = MainWindow.Sprachliste[24] + ": " + str;
              }
              if (LaengeY4>max) {
                str=string.Format(MainWindow.Sprachliste[129],max*laengenEinheitWert,laengenEinheit);
                inputFehler.LaengeY4 = MainWindow.Sprachliste[24] + ": " + str;
              }
            }
            break;

          case "KragarmX4_":
            inputFehler.KragarmX4 = null;
            if (BalkonTyp==BalconyType.OutsideCorner) {
              // OutsideCorner side lengths have both a lower and an upper bound.
              if (KragarmX4<Const.minLkxOuter) {
                str=string.Format(MainWindow.Sprachliste[130],Const.minLkxOuter*laengenEinheitWert,laengenEinheit);
                inputFehler.KragarmX4 = MainWindow.Sprachliste[25] + ": " + str;
              }
              if (KragarmX4>Const.maxLkxOuter) {
                str=string.Format(MainWindow.Sprachliste[131],Const.maxLkxOuter*laengenEinheitWert,laengenEinheit);
                inputFehler.KragarmX4 = MainWindow.Sprachliste[25] + ": " + str;
              }
            }
            break;
          
          case "KragarmY4_":
            inputFehler.KragarmY4 = null;
            if (BalkonTyp==BalconyType.OutsideCorner) {
              if (KragarmY4<Const.minLkyOuter) {
                str=string.Format(MainWindow.Sprachliste[132],Const.minLkyOuter*laengenEinheitWert,laengenEinheit);
                inputFehler.KragarmY4 = MainWindow.Sprachliste[26] + ": " + str;
              }
              if (KragarmY4>Const.maxLkyOuter) {
                str=string.Format(MainWindow.Sprachliste[133],Const.maxLkyOuter*laengenEinheitWert,laengenEinheit);
                inputFehler.KragarmY4 = MainWindow.Sprachliste[26] + ": " + str;
              }
              // KragarmY4 / 2 bounds the column distance for OutsideCorner, hence the re-check.
              RaisePropertyChanged("ColDistanceY_", true);
            }
            break;
          
          case "FreieLl_":
            inputFehler.FreieLl = null;
            if (FreieLl>Const.maxfreieLl) {
              // The message prints the limit in meters with a fixed "m", independent of
              // laengenEinheit.
              str=string.Format(MainWindow.Sprachliste[178], Const.maxfreieLl*1.0, "m");
              inputFehler.FreieLl = MainWindow.Sprachliste[177] + ": " + str;
            }
            break;
          
          case "FreieLr_":
            inputFehler.FreieLr = null;
            if (FreieLr>Const.maxfreieLr) {
              str=string.Format(MainWindow.Sprachliste[178], Const.maxfreieLr*1.0, "m");             
              inputFehler.FreieLr = MainWindow.Sprachliste[177] + ": " + str;
            }
            break;
          
          case "col1Lever_":
            RaisePropertyChanged("ColDistanceY_",true);
            break;
          
          case "col1Loggia_":
            RaisePropertyChanged("v2Cantilevery",true);
            break;
          
          case "ColDistanceX_":
            inputFehler.ColDistanceX = null;
            // Column distance checks are skipped for BalconyType.Free.
            if (BalkonTyp!=BalconyType.Free) {
              if (ColDistanceX<Const.minColDistancex) {
                str=string.Format(MainWindow.Sprachliste[140],Const.minColDistancex*hoehenEinheitWert,hoehenEinheit);
                inputFehler.ColDistanceX = MainWindow.Sprachliste[158] + ": " + str;
              }
              if (ColDistanceX>Const.maxColDistancex) {
                str=string.Format(MainWindow.Sprachliste[141],Const.maxColDistancex*hoehenEinheitWert,hoehenEinheit);
                inputFehler.ColDistanceX = MainWindow.Sprachliste[158] + ": " + str;
              }
            }
            break;
          
          case "ColDistanceY_":
            inputFehler.ColDistanceY = null;
            if (BalkonTyp!=BalconyType.Free) {
              // Limits by type: Basic uses LaengeY1 / 2 (1.5 gives 0.75), Loggia KragarmY2 / 2,
              // InsideCorner (LaengeY3 + KragarmY3) / 2 and OutsideCorner KragarmY4 / 2. Any other
              // balcony type value throws ArgumentOutOfRangeException, which the BalkonTyp case
              // swallows through its try/catch.
              switch (BalkonTyp) {
                case BalconyType.Basic:
                  max=LaengeY1/2;
                  break;
                case BalconyType.Loggia:
                  max=KragarmY2/2.0;
                  break;
                case BalconyType.InsideCorner:
                  max=(LaengeY3+KragarmY3)/2;
                  break;
                case BalconyType.OutsideCorner:
                  max=KragarmY4/2.0;
                  break;
                case BalconyType.Free:
                  max=5.0;
                  break;
                default:
                  throw new ArgumentOutOfRangeException();
              }
              if (ColDistanceY<Const.minColDistancey) {
                str=string.Format(MainWindow.Sprachliste[142],Const.minColDistancey*hoehenEinheitWert,hoehenEinheit);
                inputFehler.ColDistanceY = MainWindow.Sprachliste[159] + ": " + str;
              }
              if (ColDistanceY>max) {
                // The limit is derived from lengths but printed with the height factor, matching
                // how ColDistanceY_ itself is shown.
                str=string.Format(MainWindow.Sprachliste[143],max*hoehenEinheitWert,hoehenEinheit);
                inputFehler.ColDistanceY = MainWindow.Sprachliste[159] + ": " + str;
              }
            }
            break;

          // The load limits only bound the value from above, and the messages carry the number
          // without a unit.
          case "gBalkon":
            inputFehler.gBalkon = null;
            if (gBalkon>Const.maxgArea) {
              str=string.Format(MainWindow.Sprachliste[135],Const.maxgArea);
              inputFehler.gBalkon = MainWindow.Sprachliste[46] + ": " + str;
            }
            break;
          
          case "gDelta":
            inputFehler.gDelta = null;
            if (gDelta>Const.maxg2Area) {
              str=string.Format(MainWindow.Sprachliste[134],Const.maxg2Area);
              inputFehler.gDelta = MainWindow.Sprachliste[47] + ": " + str;
            }
            break;
          
          case "qBalkon":
            inputFehler.qBalkon = null;
            if (qBalkon>Const.maxqArea) {
              str=string.Format(MainWindow.Sprachliste[135],Const.maxqArea);
              inputFehler.qBalkon = MainWindow.Sprachliste[48] + ": " + str;
            }
            break;
          
          case "gBruestung":
            inputFehler.gBruestung = null;
            if (gBruestung>Const.maxgRailing) {
              str=string.Format(MainWindow.Sprachliste[136],Const.maxgRailing);
              inputFehler.gBruestung = MainWindow.Sprachliste[49] + ": " + str;
            }
            break;
          
          case "qHolm":
            inputFehler.qHolm = null;
            if (qHolm>Const.maxqRailing) {
              str=string.Format(MainWindow.Sprachliste[137],Const.maxqRailing);
              inputFehler.qHolm = MainWindow.Sprachliste[50] + ": " + str;
            }
            break;
          
          // Eta values are compared as fractions, and the message prints Const.maxEtaM unscaled,
          // even though Eta_m_ shows percent.
          case "Eta_m":
            inputFehler.eta_m = null;
            if (Eta_m > Const.maxEtaM) {
              str=string.Format(MainWindow.Sprachliste[328], Const.maxEtaM);
              inputFehler.eta_m = MainWindow.Sprachliste[327] + ": " + str;
            }
            break;
          
          case "Eta_v":
            inputFehler.eta_v = null;
            if (Eta_v>Const.maxEtaV) {
              str=string.Format(MainWindow.Sprachliste[328], Const.maxEtaV);
              inputFehler.eta_v = MainWindow.Sprachliste[327] + ": " + str;
            }
            break;
          
          case "Raster_":
            inputFehler.raster = null;
            // Example: with cm, the bounds appear in the message as 1 and 25.
            if (Raster<0.01) {
              str=string.Format(MainWindow.Sprachliste[359], 0.01 * hoehenEinheitWert, hoehenEinheit);
              inputFehler.raster = MainWindow.Sprachliste[358] + ": " + str;
            }
            if (Raster > 0.25) {
              str=string.Format(MainWindow.Sprachliste[360], 0.25 * hoehenEinheitWert, hoehenEinheit);
              inputFehler.raster = MainWindow.Sprachliste[358] + ": " + str;
            }
            break;
         }
        // Every call overwrites checkInputMessage, including nested checks and names without a
        // case, which write an empty string.
        MainWindow.checkInputMessage = str;
        return str;
      }
    }
    #endregion
  }

}

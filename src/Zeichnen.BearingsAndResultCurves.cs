using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using IsoDesign.Data;

namespace IsoDesign {
    public partial class Zeichnen {

        /// <summary>
        /// Länge [m], auf die der größte Wert eines Ergebnisverlaufs bei |scale| = 1000 gezeichnet wird.
        /// </summary>
        private const double ergebnisLaenge = 0.4;

        /// <summary>
        /// Durchgezogene Linie; ohne Angabe 1 Pixel stark.
        /// </summary>
        public void Linie(Canvas canvas, double x1, double y1, double x2, double y2, SolidColorBrush farbeLine, int staerke = 1) {
            Linie(canvas, x1, y1, x2, y2, farbeLine, staerke, null);
        }

        /// <summary>
        /// Polygon mit durchgezogenem Rand.
        /// </summary>
        public void Polygon(Canvas canvas, PointCollection points, Brush farbeFill, Brush farbeLine, int staerke) {
            Polygon(canvas, points, farbeFill, farbeLine, staerke, null);
        }

        /// <summary>
        /// Zeichnet die Lager des FE-Systems: die Federn jedes eingespannten (durchgezogen) oder gelenkigen
        /// (gestrichelt) Elements als Linie über seine Lagerknoten, und die Stützen (Knoten unter der Platte,
        /// die zu keinem Element gehören) als Kreis.
        /// </summary>
        public void DrawLager(Canvas canvas, IsoPosition_ position) {
            try {
                var feResult = position.FEResult;
                var eleLists = new List<List<IsoElementInfo>>();
                Calc.FillEleLists(eleLists, position);
                var randKnoten = new HashSet<int>();
                foreach (var element in eleLists.SelectMany(l => l)) {
                    if (element.randTyp != EdgeType.eingespannt && element.randTyp != EdgeType.gelenkig) {
                        continue;
                    }
                    var punkte = new PointCollection();
                    foreach (int nodeNr in element.bearingNodes) {
                        punkte.Add(GetPoint(feResult, nodeNr));
                        randKnoten.Add(nodeNr);
                    }
                    Polyline(canvas, punkte, Const.farbeEdgeNodes, 3, element.randTyp == EdgeType.gelenkig ? Const.strichtyp : null);
                }
                foreach (var node in feResult.nodeList) {
                    if (node.Z < 0 && !randKnoten.Contains(node.nr)) {
                        Stuetze(canvas, node.X, node.Y, 0.1, 0.1, Const.farbeBauteilkanten, 1, null);
                    }
                }
            } catch (Exception) { }
        }

        /// <summary>
        /// Zeichnet die Schnittgrößen an den Lagern (ergebnis 0: Querkraft, 1 und 2: Moment um die Randrichtung)
        /// für lastfall 1 (g), 3 (q) oder 10 (GZT mit den Widerständen). Der größte Bemessungswert oder Widerstand
        /// aller Elemente wird auf ergebnisLaenge * |scale| / 1000 gezeichnet; das Vorzeichen von scale wählt die Seite.
        /// </summary>
        public void DrawSchnittgroessen(Canvas canvas, int ergebnis, double scale, int lastfall, IsoPosition_ position) {
            var eleLists = new List<List<IsoElementInfo>>();
            Calc.FillEleLists(eleLists, position);
            double max = 0;
            foreach (var e in eleLists.SelectMany(l => l)) {
                var werte = ergebnis == 0
                    ? new[] { e.vEd_GZT_max, e.vEd_GZT_min, e.vRd_GZT_max, e.vRd_GZT_min }
                    : new[] { e.mEd_GZT_max, e.mEd_GZT_min, e.mRd_GZT_max, e.mRd_GZT_min };
                max = Math.Max(max, werte.Max(w => Math.Abs(w)));
            }
            if (max == 0) {
                return;
            }
            // drawEleForces teilt den Maßstab durch 300 und rechnet die Federkräfte mit Einheit 1000 in kN/m und kNm/m um.
            drawEleForces(canvas, ergebnis, 1000, scale / 1000 * ergebnisLaenge * 300 / max, lastfall, position);
        }

        /// <summary>
        /// Zeichnet die Verformungen am Plattenrand (ergebnis 0: Durchbiegung uz [mm], 1 und 2: Verdrehungen
        /// rotX und rotY [mrad]) senkrecht zu jedem Randabschnitt, für lastfall 1 (g), 3 (q) oder sonst
        /// GZG (Maximum, und das Minimum gestrichelt). Der größte Betrag wird auf ergebnisLaenge * |scale| / 1000
        /// gezeichnet und beschriftet; das Vorzeichen von scale wählt die Seite.
        /// </summary>
        public void DrawVerformungen(Canvas canvas, int ergebnis, double scale, int lastfall, IsoPosition_ position) {
            FEResult feResult = position.FEResult;
            var lcs = feResult.loadcaseResults;
            int anzahl = feResult.edgePolyNodes.Count;
            if (meterToPix_ == 0 || anzahl < 2 || lcs.Count < 3) {
                return;
            }

            var bemessung = new Bemessung();
            var verlaeufe = new List<double[]> { new double[anzahl] };
            if (lastfall != 1 && lastfall != 3) {
                verlaeufe.Add(new double[anzahl]);
            }
            for (int k = 0; k < anzahl; k++) {
                // Lastfälle g, g2, q, q2; ohne vierten Lastfall bleibt q2 = 0
                var w = new double[4];
                for (int lc = 0; lc < Math.Min(lcs.Count, 4); lc++) {
                    var r = lcs[lc].eleResults[k];
                    w[lc] = (ergebnis == 0 ? r.disp : ergebnis == 1 ? r.rotX : r.rotY) * 1000;
                }
                if (lastfall == 1) {
                    verlaeufe[0][k] = w[0] + w[1];
                } else if (lastfall == 3) {
                    verlaeufe[0][k] = w[2] + w[3];
                } else {
                    verlaeufe[0][k] = bemessung.GZG_max(position, w[0], w[1], w[2], w[3]);
                    verlaeufe[1][k] = bemessung.GZG_min(position, w[0], w[1], w[2], w[3]);
                }
            }
            double max = verlaeufe.Max(v => v.Max(w => Math.Abs(w)));
            if (max == 0) {
                return;
            }
            double faktor = scale / 1000 * ergebnisLaenge / max;

            foreach (var verlauf in verlaeufe) {
                int kMax = -1;
                Point textPunkt = new Point();
                for (int k = 0; k < anzahl; k++) {
                    int k2 = (k + 1) % anzahl;
                    Point p1 = GetPoint(feResult, feResult.edgePolyNodes[k]);
                    Point p2 = GetPoint(feResult, feResult.edgePolyNodes[k2]);
                    double laenge = (p2 - p1).Length;
                    if (laenge == 0) {
                        continue;
                    }
                    // Normale des Randabschnitts, wie in drawEleForces
                    double nx = -(p2.Y - p1.Y) / laenge * faktor;
                    double ny = (p2.X - p1.X) / laenge * faktor;
                    var punkte = new PointCollection {
                        p1,
                        new Point(p1.X + nx * verlauf[k], p1.Y + ny * verlauf[k]),
                        new Point(p2.X + nx * verlauf[k2], p2.Y + ny * verlauf[k2]),
                        p2
                    };
                    Polygon(canvas, punkte, Const.farbeWD, null, 1);
                    Polyline(canvas, punkte, Const.farbePelteNexGreen, 1, verlauf == verlaeufe[0] ? null : Const.strichtyp);
                    if (kMax < 0 || Math.Abs(verlauf[k]) > Math.Abs(verlauf[kMax])) {
                        kMax = k;
                        textPunkt = punkte[1];
                    }
                }
                if (kMax < 0 || verlauf[kMax] == 0) {
                    continue;
                }
                var textBlock = new TextBlock();
                textBlock.SetValue(Panel.ZIndexProperty, 3);
                textBlock.FontSize = Math.Abs(fontSize / 200 * meterToPix_);
                textBlock.Foreground = Const.farbeMasse;
                textBlock.Text = Math.Round(verlauf[kMax], 2) + (ergebnis == 0 ? " mm" : " mrad");
                Canvas.SetLeft(textBlock, offsetLeft + textPunkt.X * meterToPix_);
                Canvas.SetTop(textBlock, offsetTop + textPunkt.Y * meterToPix_);
                canvas.Children.Add(textBlock);
            }
        }
    }
}

/*
 * Extends IDocumentPage<vjrtyn> and IPageContainer with a char collection, two vjrtwc values, a
 * vjrtzy, two doubles, a string and three void methods over double arguments.
 */
using EvtaLiaware.Abstractions;
using EvtaLiaware.Abstractions.Absolute;
using EvtaLiaware.Abstractions.Pdf;
using EvtaLiaware.Drawing;
using Iron.Ocr.Extensions;

namespace Iron.Ocr.Extensions
{
    public interface vjrtzq : IDocumentPage<vjrtyn>, IPageContainer
    {
        IDocumentCharCollection yagsvy { get; }
        vjrtwc yagsvz { get; }
        vjrtzy yagswa { get; }
        double yagswb { get; }
        double yagswc { get; }
        string yagswd { get; }
        vjrtwc yagswe { get; }
        /// <summary>
        /// Optional defaults are compiled into each caller, so changing vjrtzw.knwuqj here only
        /// affects callers after they are recompiled.
        /// </summary>
        void wcihuv(double bnhemi, double bnhemj, double bnhemk, double bnheml, vjrtzw bnhemm = vjrtzw.knwuqj);
        void wcihuw(double bnhemi, double bnhemj, vjrtzw bnhemk = vjrtzw.knwuqj);
        void wcihux(double bnhemi, double bnhemj, double bnhemk, double bnheml);
    }
}

/*
 * Contract for an application object exposing its main form, started with command-line arguments,
 * and disposable.
 */
using System.Windows.Forms;
using System;

namespace AltaNex
{
    public interface IApp : IDisposable
    {
        Form MainForm { get; }
        void Start(string[] args);
    }
}

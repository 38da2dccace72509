/*
 * Event data carrying a step limit and list of stage names.
 */
using System;
using System.Collections.Generic;

namespace SelsaRen.Build.Core
{
    public class InvestigateDependenciesEventArgs : EventArgs
    {
        public int MaxSteps { get; set; }
        public List<string> Stages { get; set; }
    }
}

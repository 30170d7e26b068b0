/*
 * Pairs a rewrite rule XML element with a normalized application path for path matching; both
 * values are required and fixed after construction.
 */
using System;
using System.Xml.Linq;

namespace Epic.Release.Administration.Web
{
    public class RewriteRulePathMatchInput
    {
        public RewriteRulePathMatchInput(XElement rule, string normalizedAppPath)
        {
            Rule = rule ?? throw new ArgumentNullException("rule");
            NormalizedAppPath = normalizedAppPath ?? throw new ArgumentNullException("normalizedAppPath");
        }

        public XElement Rule { get; }

        public string NormalizedAppPath { get; }
    }
}

/*
 * A leaf token that holds a literal value. It has priority 6 and no child tokens, and Execute does
 * nothing.
 */
using System;

namespace QuameZo.Calculator
{
    class TokenValue:TokenRecord
    {
        public TokenValue(int Index, int Length) : base(Index, Length) { }
        protected override void SetPriority()
        {
            m_Priority = 6;
        }
        protected override void SetChildCount()
        {
            m_ChildCount = 0;
        }
        public override void Execute()
        {
            //No Need 
        }
    }
}

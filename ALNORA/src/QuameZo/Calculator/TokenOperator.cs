using System;

namespace QuameZo.Calculator
{
    /// <summary>
    /// 运算符和括号记号：+ - * / 有两个操作数，括号只在语法分析时使用
    /// </summary>
    class TokenOperator:TokenRecord
    {
        /// <summary>
        /// 运算符或括号
        /// </summary>
        public string Operator;
        public TokenOperator(string Operator, int Index) : base(Index, 1)
        {
            this.Operator = Operator;
            // 基类构造时运算符尚未赋值，这里重新设定优先级和子记号个数
            SetPriority();
            SetChildCount();
        }
        protected override void SetPriority()
        {
            // 乘除先于加减；括号的优先级为0
            switch (Operator)
            {
                case "*":
                case "/":
                    m_Priority = 2;
                    break;
                case "+":
                case "-":
                    m_Priority = 1;
                    break;
                default:
                    m_Priority = 0;
                    break;
            }
        }
        protected override void SetChildCount()
        {
            m_ChildCount = (m_Priority > 0) ? 2 : 0;
        }
        public override void Execute()
        {
            // 先计算两个操作数，字符串操作数按数字计算
            ChildList[0].Execute();
            ChildList[1].Execute();
            decimal left = Convert.ToDecimal(ChildList[0].TokenValue);
            decimal right = Convert.ToDecimal(ChildList[1].TokenValue);
            switch (Operator)
            {
                case "+":
                    TokenValue = left + right;
                    break;
                case "-":
                    TokenValue = left - right;
                    break;
                case "*":
                    TokenValue = left * right;
                    break;
                default:
                    TokenValue = left / right;
                    break;
            }
            TokenValueType = typeof(decimal);
        }
    }
}

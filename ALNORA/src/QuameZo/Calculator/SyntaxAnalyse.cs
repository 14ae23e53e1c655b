using System;
using System.Collections.Generic;

namespace QuameZo.Calculator
{
    /// <summary>
    /// 语法分析：按优先级和括号把记号组成计算树，并计算出结果
    /// </summary>
    public class SyntaxAnalyse
    {
        private List<TokenRecord> m_TokenList;
        private int m_Position;

        /// <summary>
        /// 分析并计算表达式
        /// </summary>
        /// <param name="Code">表达式</param>
        /// <returns>计算树的根记号，GetValueString()取得结果</returns>
        public TokenRecord Analyse(string Code)
        {
            m_TokenList = TokenFactory.LexicalAnalysis(Code);
            m_Position = 0;
            TokenRecord root = AnalyseExpression(1);
            if (m_Position < m_TokenList.Count)
            {
                throw new Exception("表达式语法错误，位置：" + m_TokenList[m_Position].Index);
            }
            root.Execute();
            return root;
        }
        /// <summary>
        /// 分析优先级不低于Priority的运算
        /// </summary>
        private TokenRecord AnalyseExpression(int Priority)
        {
            TokenRecord left = AnalyseOperand();
            while (m_Position < m_TokenList.Count && m_TokenList[m_Position].Priority >= Priority && m_TokenList[m_Position].ChildCount == 2)
            {
                TokenRecord op = m_TokenList[m_Position++];
                TokenRecord right = AnalyseExpression(op.Priority + 1);
                op.ChildList.Add(left);
                op.ChildList.Add(right);
                left = op;
            }
            return left;
        }
        /// <summary>
        /// 分析操作数：数字、字符串、括号内的表达式或带正负号的操作数
        /// </summary>
        private TokenRecord AnalyseOperand()
        {
            if (m_Position >= m_TokenList.Count)
            {
                throw new Exception("表达式不完整");
            }
            TokenRecord token = m_TokenList[m_Position++];
            if (token is TokenValue)
            {
                return token;
            }
            string op = (token as TokenOperator).Operator;
            if (op == "(")
            {
                TokenRecord inner = AnalyseExpression(1);
                if (m_Position >= m_TokenList.Count || (m_TokenList[m_Position] as TokenOperator)?.Operator != ")")
                {
                    throw new Exception("括号不匹配，位置：" + token.Index);
                }
                m_Position++;
                return inner;
            }
            if (op == "+")
            {
                return AnalyseOperand();
            }
            if (op == "-")
            {
                // 负号按 0 - 操作数 计算
                TokenRecord zero = new TokenValue(token.Index, 0);
                zero.TokenValue = 0m;
                zero.TokenValueType = typeof(decimal);
                token.ChildList.Add(zero);
                token.ChildList.Add(AnalyseOperand());
                return token;
            }
            throw new Exception("表达式语法错误，位置：" + token.Index);
        }
    }
}

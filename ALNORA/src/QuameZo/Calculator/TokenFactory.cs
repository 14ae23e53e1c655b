using System;
using System.Collections.Generic;
using System.Globalization;

namespace QuameZo.Calculator
{
    /// <summary>
    /// 词法分析：把表达式拆分为数字、字符串、运算符和括号记号
    /// </summary>
    class TokenFactory
    {
        /// <summary>
        /// 对整个表达式进行词法分析
        /// </summary>
        /// <param name="Code">表达式</param>
        /// <returns>记号列表</returns>
        public static List<TokenRecord> LexicalAnalysis(string Code)
        {
            List<TokenRecord> TokenList = new List<TokenRecord>();
            int Index = 0;
            while (Index < Code.Length)
            {
                char c = Code[Index];
                if (char.IsWhiteSpace(c))
                {
                    Index++;
                }
                else if (char.IsDigit(c) || c == '.')//数字
                {
                    int start = Index;
                    while (Index < Code.Length && (char.IsDigit(Code[Index]) || Code[Index] == '.'))
                    {
                        Index++;
                    }
                    TokenList.Add(ProduceNumberToken(Code.Substring(start, Index - start), start));
                }
                else if (c == '\'' || c == '"')//字符串
                {
                    TokenStringFactory.LexicalAnalysis(TokenList, Code, ref Index);
                    Index++;
                }
                else if ("+-*/()".IndexOf(c) >= 0)//运算符和括号
                {
                    TokenList.Add(new TokenOperator(c.ToString(), Index));
                    Index++;
                }
                else
                {
                    throw new Exception("表达式中有无法识别的字符：" + c);
                }
            }
            return TokenList;
        }
        /// <summary>
        /// 生成数字记号
        /// </summary>
        public static TokenRecord ProduceNumberToken(string TokenWord, int Index)
        {
            TokenRecord Token = new TokenValue(Index, TokenWord.Length);
            Token.TokenValue = decimal.Parse(TokenWord, CultureInfo.InvariantCulture);
            Token.TokenValueType = typeof(decimal);
            return Token;
        }
    }
}

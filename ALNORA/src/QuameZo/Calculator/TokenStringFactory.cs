/*
 * Turns a quoted string literal in the expression text into a string-valued TokenValue.
 * LexicalAnalysis scans the text and ProduceToken builds the token that it appends.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace QuameZo.Calculator
{
    class TokenStringFactory:TokenFactory
    {
        public static void LexicalAnalysis(List<TokenRecord> TokenList, string Code, ref int Index)
        {
            // Whatever character sits at Index becomes the delimiter, so Index must point at the
            // opening quote.
            string StringBracket = Code.Substring(Index, 1);
            int i = Index + 1;
            string value = "";
            StringBuilder sBuilder = new StringBuilder();
            bool IsInString = true;//字符串两组符号
            while (IsInString && i < Code.Length)
            {
                value = Code.Substring(i, 1);
                if (value.Equals(StringBracket))
                {
                    // A doubled delimiter is an escaped delimiter. For 'a''b' from Index 0, the
                    // content is a'b and the scan stops at 5.
                    if (i < Code.Length - 1 && Code.Substring(i + 1, 1).Equals(StringBracket))
                    {
                        sBuilder.Append(StringBracket);
                        i += 2;
                    }
                    else
                    {
                        IsInString = false;
                    }
                }
                else
                {
                    sBuilder.Append(value);
                    i++;
                }
            }
            TokenList.Add(ProduceToken(sBuilder.ToString(), Index));
            // Index ends on the closing delimiter, or at Code.Length when the literal is
            // unterminated.
            Index = i;//最后字符串结束符位置
        }
        public static TokenRecord ProduceToken(string TokenWord, int Index)
        {
            // The length is that of the unescaped content, not of the quoted span.
            TokenRecord Token = new TokenValue(Index, TokenWord.Length);
            Token.TokenValue = TokenWord;
            Token.TokenValueType = typeof(String);
            return Token;
        }
    }
}

using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;

namespace Gurobi
{
    internal class _ExprTree
    {
        public const double DefDataVal = -1.0;

        // Node opcode: see GRB.OPCODE
        // Node children: depending of the node opcode:
        //   OPCODE_CONST    data[<0>] contains constant value
        //   OPCODE_VARIABLE data[<0>] contains the variable
        //   OPCODE_UMINUS   one child
        //   OPCODE_PLUS     any number of children
        //   OPCODE_MINUS,   two children
        //   OPCODE_MULTIPLY any number of children
        //   OPCODE_DIVIDE   two children
        //   OPCODE_SQUARE   one child
        //   OPCODE_SQRT     one child
        //   OPCODE_POW      two children (base, exponent)
        //   OPCODE_EXP      one child
        //   OPCODE_LOG      one child
        //   OPCODE_SIN      one child
        //   OPCODE_COS      one child
        //   OPCODE_TAN      one child
        //   OPCODE_SIGNPOW  two children (base, exponent)
        //
        // Above, the term "child" refers to the index in the parent node
        // in Opcodes and Data where the child occupies its slot.
        private readonly int _opcode;
        private readonly List<object> _children;

        /*
         * A friendly interface for Tree creation
         */

        internal _ExprTree(int opcode, List<object> children)
        {
            _opcode = opcode;
            _children = children;
        }

        internal int Opcode { get { return _opcode; } }

        internal List<object> Children { get { return _children; } }

        private static _ExprTree FromOpcodeNary(int opcode, params _ExprTree[] args)
        {
            List<object> children = new List<object>(args.Length);
            for (int i = 0; i < args.Length; i++)
                children.Add(args[i]);
            return new _ExprTree(opcode, children);
        }

        internal static _ExprTree FromOpcodeUnary(int opcode, _ExprTree arg)
        {
            return FromOpcodeNary(opcode, new _ExprTree[] { arg });
        }

        internal static _ExprTree FromOpcodeBinary(int opcode,
                                                   _ExprTree left,
                                                   _ExprTree right)
        {
            return FromOpcodeNary(opcode, new _ExprTree[] { left, right });
        }

        internal static _ExprTree FromConstant(double a)
        {
            List<object> data = new List<object>(1);
            data.Add(a);
            return new _ExprTree(GRB.OPCODE_CONSTANT,
                                 data);
        }

        internal static _ExprTree FromVar(GRBVar v)
        {
            List<object> data = new List<object>(1);
            data.Add(v);
            return new _ExprTree(GRB.OPCODE_VARIABLE, data);
        }

        internal static _ExprTree FromPlus(params _ExprTree[] args)
        {
            return FromOpcodeNary(GRB.OPCODE_PLUS, args);
        }

        internal static _ExprTree FromMinus(_ExprTree left,
                                            _ExprTree right)
        {
            return FromOpcodeBinary(GRB.OPCODE_MINUS, left, right);
        }

        internal static _ExprTree FromMultiply(params _ExprTree[] args)
        {
            return FromOpcodeNary(GRB.OPCODE_MULTIPLY, args);
        }

        internal static _ExprTree FromDivide(_ExprTree left,
                                             _ExprTree right)
        {
            return FromOpcodeBinary(GRB.OPCODE_DIVIDE, left, right);
        }

        internal static _ExprTree FromUminus(_ExprTree arg)
        {
            return FromOpcodeUnary(GRB.OPCODE_UMINUS, arg);
        }

        internal static _ExprTree FromSquare(_ExprTree arg)
        {
            return FromOpcodeUnary(GRB.OPCODE_SQUARE, arg);
        }

        internal static _ExprTree FromSqrt(_ExprTree arg)
        {
            return FromOpcodeUnary(GRB.OPCODE_SQRT, arg);
        }

        internal static _ExprTree FromSin(_ExprTree arg)
        {
            return FromOpcodeUnary(GRB.OPCODE_SIN, arg);
        }

        internal static _ExprTree FromCos(_ExprTree arg)
        {
            return FromOpcodeUnary(GRB.OPCODE_COS, arg);
        }

        internal static _ExprTree FromTan(_ExprTree arg)
        {
            return FromOpcodeUnary(GRB.OPCODE_TAN, arg);
        }

        internal static _ExprTree FromPow(_ExprTree base_,
                                          _ExprTree exponent)
        {
            return FromOpcodeBinary(GRB.OPCODE_POW, base_, exponent);
        }

        internal static _ExprTree FromExp(_ExprTree arg)
        {
            return FromOpcodeUnary(GRB.OPCODE_EXP, arg);
        }

        internal static _ExprTree FromLog(_ExprTree arg)
        {
            return FromOpcodeUnary(GRB.OPCODE_LOG, arg);
        }

        internal static _ExprTree FromLog2(_ExprTree arg)
        {
            return FromOpcodeUnary(GRB.OPCODE_LOG2, arg);
        }

        internal static _ExprTree FromLog10(_ExprTree arg)
        {
            return FromOpcodeUnary(GRB.OPCODE_LOG10, arg);
        }

        internal static _ExprTree FromLogistic(_ExprTree arg)
        {
            return FromOpcodeUnary(GRB.OPCODE_LOGISTIC, arg);
        }

        internal static _ExprTree FromTanh(_ExprTree arg)
        {
            return FromOpcodeUnary(GRB.OPCODE_TANH, arg);
        }

        internal static _ExprTree FromSignpow(_ExprTree base_,
                                              _ExprTree exponent)
        {
            return FromOpcodeBinary(GRB.OPCODE_SIGNPOW, base_, exponent);
        }

        private static IEnumerable<_ExprTree> LinexprTerms(GRBLinExpr le)
        {
            double c = le.Constant;
            if (c != 0.0)
                yield return _ExprTree.FromConstant(c);
            for (int i = 0; i < le.Size; i++)
            {
                double a = le.GetCoeff(i);
                GRBVar v = le.GetVar(i);
                _ExprTree t = _ExprTree.FromVar(v);
                if (a == 1.0)
                    yield return t;
                else
                    yield return _ExprTree.FromMultiply(_ExprTree.FromConstant(a),
                                                        t);
            }
        }

        private static IEnumerable<_ExprTree> QuadexprTerms(GRBQuadExpr qe)
        {
            for (int i = 0; i < qe.Size; i++)
            {
                double q = qe.GetCoeff(i);
                GRBVar v1 = qe.GetVar1(i);
                GRBVar v2 = qe.GetVar2(i);
                _ExprTree t1 = _ExprTree.FromVar(v1);
                if (v1.SameAs(v2))
                {
                    _ExprTree t = _ExprTree.FromSquare(t1);
                    if (q == 1.0)
                        yield return t;
                    else
                        yield return _ExprTree.FromMultiply(_ExprTree.FromConstant(q),
                                                            t);
                }
                else
                {
                    _ExprTree t2 = _ExprTree.FromVar(v2);
                    if (q == 1.0)
                        yield return _ExprTree.FromMultiply(t1, t2);
                    else
                        yield return _ExprTree.FromMultiply(_ExprTree.FromConstant(q),
                                                            t1,
                                                            t2);
                }
            }
        }

        internal static _ExprTree FromLinExpr(GRBLinExpr le)
        {
            List<object> terms = new List<object>();
            foreach (_ExprTree t in LinexprTerms(le))
                terms.Add(t);
            if (terms.Count == 1)
                return (_ExprTree)terms[0];
            else
                return new _ExprTree(GRB.OPCODE_PLUS, terms);
        }

        internal static _ExprTree FromQuadExpr(GRBQuadExpr qe)
        {
            List<object> terms = new List<object>();
            foreach (_ExprTree t in LinexprTerms(qe.LinExpr))
                terms.Add(t);
            foreach (_ExprTree t in QuadexprTerms(qe))
                terms.Add(t);
            if (terms.Count == 1)
                return (_ExprTree)terms[0];
            else
                return new _ExprTree(GRB.OPCODE_PLUS, terms);
        }

        internal static _ExprTree CoerceToExprTree(object arg)
        {
            if (arg is GRBNLExpr)
                return ((GRBNLExpr)arg).Root;
            if (arg is GRBVar)
                return FromVar((GRBVar)arg);
            if (arg is GRBLinExpr)
                return FromLinExpr((GRBLinExpr)arg);
            if (arg is GRBQuadExpr)
                return FromQuadExpr((GRBQuadExpr)arg);
            if (arg is double)
                return FromConstant((double)arg);

            throw new GRBException("Unsupported operand '" + arg + "'",
                                   GRB.Error.INVALID_ARGUMENT);
        }

        /*
         * Methods for conversion from and to flat array representation of GRBNLExpr
         */
        internal void ToArrayRepr(out int[] opcode, out object[] data, out int[] parent)
        {
            List<int> opcodes = new List<int>();
            List<object> datas = new List<object>();
            List<int> parents = new List<int>();

            // a stack that will contain Pairs of <node, int> with:
            //  - the node to process
            //  - the index of the parent node in the opcodes / datas / parents array
            Stack<Pair<_ExprTree, int>> stack = new Stack<Pair<_ExprTree, int>>();

            // initialize the stack with the root node and the parent of the root node as node -1 (no parent) 
            stack.Push(Pair.Create(this, -1));

            // variable to keep track of the array index positions
            int parentindex = -1;

            // walk through the tree
            while (stack.Count > 0)
            {
                // increase the index of the parent in the arrays
                parentindex++;
                // pop the next element
                Pair<_ExprTree, int> pair = stack.Pop();
                // get the node to process
                _ExprTree node = pair.Item1;
                // get the index of the parent
                int parentpos = pair.Item2;
                // add the opcode of the current node to the list of opcodes
                opcodes.Add(node.Opcode);
                // add the index of the parent node to parents list
                parents.Add(parentpos);
                if (node.Opcode == GRB.OPCODE_CONSTANT)
                    // for number push its value onto the data stack
                    datas.Add((double)node.Children[0]);
                else if (node.Opcode == GRB.OPCODE_VARIABLE)
                    // for variable push it to the data stack
                    datas.Add((GRBVar)node.Children[0]);
                else
                {
                    // for everything else push the default value onto the data stack
                    datas.Add(DefDataVal);
                    // push all children to the processing stack in reverse order
                    for (int idx = node.Children.Count - 1; idx >= 0; idx--)
                        // since this node is the current index parent node in the arrays, use parentindex
                        // as the parent of the children nodes when we pop them
                        stack.Push(Pair.Create((_ExprTree)node.Children[idx], parentindex));
                }
            }
            opcode = opcodes.ToArray();
            data = datas.ToArray();
            parent = parents.ToArray();
        }

        internal static _ExprTree FromArrayRepr(int[] opcode, object[] data, int[] parent)
        {
            Stack<_ExprTree> items = new Stack<_ExprTree>(); // store processed nodes
            int[] argcount = new int[opcode.Length];         // count the number of arguments processed

            for (int idx = opcode.Length - 1; idx >= 0; idx--)
            {
                _ExprTree node; // a new node
                // constants are constructed without children
                if (opcode[idx] == GRB.OPCODE_CONSTANT)
                    node = _ExprTree.FromConstant((double)data[idx]);
                // variables are constructed without children
                else if (opcode[idx] == GRB.OPCODE_VARIABLE)
                    node = _ExprTree.FromVar((GRBVar)data[idx]);
                // for every other node take as many values from the parsed item stack
                // as previously counted when an argument of this node was reached
                // earlier during the reverse processing
                else
                {
                    List<object> nodechildren = new List<object>(argcount[idx]);
                    for (int argpos = 0; argpos < argcount[idx]; argpos++)
                        nodechildren.Add(items.Pop());
                    node = new _ExprTree(opcode[idx], nodechildren);
                }
                items.Push(node);
                // skip the root
                if (idx > 0)
                    // count this node as an argument of its parent
                    argcount[parent[idx]]++;
            }
            if(items.Count != 1)
                throw new GRBException("Invalid nonlinear expression tree", GRB.Error.INVALID_ARGUMENT);

            return items.Pop();
        }

        /* Methods to obtain a string representation of the tree's infix
           notation. */

        private static string SafeVarName(GRBVar v)
        {
            if (v.Index < 0)
                return "<Var>";
            return (string)v.Get(GRB.StringAttr.VarName);
        }

        private static string DoubleToString(double v)
        {
            string canon = v.ToString(CultureInfo.InvariantCulture);
            // make sure the value can be recognized as a floating point number
            if (canon.IndexOf('.') < 0 && canon.IndexOf('E') < 0 && canon.IndexOf('e') < 0)
                canon += ".0";
            return canon;
        }

        private static readonly Dictionary<int, int> StrPriority = new Dictionary<int, int>() {
            { GRB.OPCODE_CONSTANT   ,100 },
            { GRB.OPCODE_VARIABLE   ,100 },
            { GRB.OPCODE_PLUS       , 1  },
            { GRB.OPCODE_MULTIPLY   , 3  },
            { GRB.OPCODE_MINUS      , 2  },
            { GRB.OPCODE_DIVIDE     , 4  },
            { GRB.OPCODE_POW        , 6  },
            { GRB.OPCODE_UMINUS     , 2  },
            { GRB.OPCODE_SQUARE     , 6  },
            { GRB.OPCODE_SQRT       ,100 },
            { GRB.OPCODE_SIN        ,100 },
            { GRB.OPCODE_COS        ,100 },
            { GRB.OPCODE_TAN        ,100 },
            { GRB.OPCODE_EXP        ,100 },
            { GRB.OPCODE_LOG        ,100 },
            { GRB.OPCODE_LOG2       ,100 },
            { GRB.OPCODE_LOG10      ,100 },
            { GRB.OPCODE_LOGISTIC   ,100 },
            { GRB.OPCODE_TANH       ,100 },
            { GRB.OPCODE_SIGNPOW    ,100 }
        };

        private static readonly Dictionary<int, Pair<string, string>> StrUnaryOps = new Dictionary<int, Pair<string, string>>() {
            { GRB.OPCODE_UMINUS   , Pair.Create("-"     , "")    },
            { GRB.OPCODE_SQUARE   , Pair.Create(""      , "**2") },
            { GRB.OPCODE_SQRT     , Pair.Create("sqrt"  , "")    },
            { GRB.OPCODE_SIN      , Pair.Create("sin"   , "")    },
            { GRB.OPCODE_COS      , Pair.Create("cos"   , "")    },
            { GRB.OPCODE_TAN      , Pair.Create("tan"   , "")    },
            { GRB.OPCODE_EXP      , Pair.Create("exp"   , "")    },
            { GRB.OPCODE_LOG      , Pair.Create("log"   , "")    },
            { GRB.OPCODE_LOG2     , Pair.Create("log2"  , "")    },
            { GRB.OPCODE_LOG10    , Pair.Create("log10" , "")    },
            { GRB.OPCODE_LOGISTIC , Pair.Create("logistic"  , "")    },
            { GRB.OPCODE_TANH     , Pair.Create("tanh"  , "")    }
        };

        private static readonly Dictionary<int, string> StrBinaryOps = new Dictionary<int, string>() {
            { GRB.OPCODE_MINUS  , " - " },
            { GRB.OPCODE_DIVIDE , " / " },
            { GRB.OPCODE_POW    , " ** " }
        };

        private static readonly Dictionary<int, string> StrNaryOps = new Dictionary<int, string>() {
            { GRB.OPCODE_PLUS     , " + " },
            { GRB.OPCODE_MULTIPLY , " * " }
        };

        private static readonly Dictionary<int, string> StrBinaryFuncs = new Dictionary<int, string>() {
            { GRB.OPCODE_SIGNPOW  , "signpow" }
        };

        internal string ToInfixString()
        {
            StringBuilder result = new StringBuilder();

            Stack<object> tosprint = new Stack<object>();
            tosprint.Push(this);

            while (tosprint.Count > 0)
            {
                object cur = tosprint.Pop();
                _ExprTree node = cur as _ExprTree;
                if (node != null)
                {
                    if (node.Opcode == GRB.OPCODE_CONSTANT)
                        result.Append(DoubleToString((double)node.Children[0]));
                    else if (node.Opcode == GRB.OPCODE_VARIABLE)
                        result.Append(SafeVarName((GRBVar)node.Children[0]));
                    else
                    {
                        Pair<string, string> symbols;
                        if (StrUnaryOps.TryGetValue(node.Opcode, out symbols))
                        {
                            // unary operation
                            string prefix = symbols.Item1;
                            string postfix = symbols.Item2;

                            _ExprTree arg = (_ExprTree)node.Children[0];
                            if (StrPriority[arg.Opcode] <= StrPriority[node.Opcode])
                                // add parenthesis
                                PushInfixStack(tosprint, prefix, "(", arg, ")", postfix);
                            else
                                // don't
                                PushInfixStack(tosprint, prefix, arg, postfix);
                        }
                        else if (StrBinaryOps.TryGetValue(node.Opcode, out string binop))
                        {
                            // binary operation
                            int opprio = StrPriority[node.Opcode];

                            _ExprTree left = (_ExprTree)node.Children[0];
                            _ExprTree right = (_ExprTree)node.Children[1];

                            // parenthesize the right operand even at equal priority,
                            // so that a - (b - c) stays distinct from a - b - c
                            if (StrPriority[right.Opcode] <= opprio)
                                PushInfixStack(tosprint, "(", right, ")");
                            else
                                tosprint.Push(right);

                            // Seems rather backwards, but since we're on the stack we need
                            // to push the operator before the left argument
                            tosprint.Push(binop);

                            int leftprio = StrPriority[left.Opcode];

                            if (node.Opcode == GRB.OPCODE_MINUS)
                            {
                                if (leftprio < opprio)
                                    // add parenthesis if the priority of the left side of minus is smaller
                                    PushInfixStack(tosprint, "(", left, ")");
                                else
                                    // don't if it's equal, because minus is left associative
                                    tosprint.Push(left);
                            }
                            else if (leftprio <= opprio)
                                // add parenthesis
                                PushInfixStack(tosprint, "(", left, ")");
                            else
                                // don't add
                                tosprint.Push(left);
                        }
                        else if (StrBinaryFuncs.TryGetValue(node.Opcode, out string func))
                        {
                            // binary function
                            _ExprTree left = (_ExprTree)node.Children[0];
                            _ExprTree right = (_ExprTree)node.Children[1];
                            PushInfixStack(tosprint, func, "(", left, ", ", right, ")");
                        }
                        else if (node.Children.Count == 0)
                        {
                            // empty expressions are treated as their identity value
                            if (node.Opcode == GRB.OPCODE_PLUS)
                                result.Append("0.0");
                            else
                                result.Append("1.0");
                        }
                        else
                        {
                            StrNaryOps.TryGetValue(node.Opcode, out string oper);
                            int opprio = StrPriority[node.Opcode];
                            for (int i = node.Children.Count - 1; i >= 0; i--)
                            {
                                _ExprTree arg = (_ExprTree)node.Children[i];
                                if (StrPriority[arg.Opcode] < opprio)
                                    // add parenthesis if the priority of the child
                                    // is smaller than the priority of the operator
                                    PushInfixStack(tosprint, "(", arg, ")");
                                else
                                    // don't add parenthesis if the priority is equal 
                                    // or bigger
                                    tosprint.Push(arg);
                                if (i > 0)
                                    // add the operator between the arguments
                                    // in the reverse order, i.e. push operator first
                                    // so it gets printed second
                                    tosprint.Push(oper);
                            }
                        }
                    }
                }
                else
                    result.Append((string)cur);
            }
            return result.ToString();
        }

        private static void PushInfixStack(Stack<object> stack, params object[] items)
        {
            for (int i = items.Length - 1; i >= 0; i--)
                stack.Push(items[i]);
        }

        private static class Pair
        {
            public static Pair<T1, T2> Create<T1, T2>(T1 item1, T2 item2)
            {
                return new Pair<T1, T2>(item1, item2);
            }
        }

        private sealed class Pair<T1, T2>
        {
            public readonly T1 Item1;
            public readonly T2 Item2;

            public Pair(T1 item1, T2 item2)
            {
                Item1 = item1;
                Item2 = item2;
            }
        }
    }
}

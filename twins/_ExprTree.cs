/*
 * Represents nonlinear expressions as trees whose leaves hold one double constant or one GRBVar
 * and whose interior nodes hold child subtrees under an opcode. Factory methods build single
 * nodes, while linear and quadratic expressions are flattened into a PLUS of their terms, and
 * CoerceToExprTree sends each supported operand type to the matching builder. ToArrayRepr flattens
 * a tree into three parallel arrays in preorder with parent indices, and FromArrayRepr rebuilds an
 * equivalent tree from those arrays. ToInfixString renders a tree as text, using priority tables
 * to decide where parentheses go and an explicit stack instead of recursion.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;

namespace Gurobi
{
  class _ExprTree
  {
    /// <summary>
    /// Placeholder stored in the data array for interior nodes by ToArrayRepr, since only CONSTANT
    /// and VARIABLE nodes carry real data.
    /// </summary>
    public const double DefDataVal = -1.0;
    readonly int _opcode;
    /// <summary>
    /// Leaves keep their single double or GRBVar here, and every other node keeps _ExprTree
    /// children in left-to-right order.
    /// </summary>
    readonly List<object> _children;

    internal _ExprTree(int opcode, List<object> children) {
      _opcode = opcode;
      _children = children;
    }

    internal int Opcode {
      get {return _opcode;}
    }
    internal List<object> Children {
      get {return _children;}
    }

    /// <summary>
    /// The argument array is copied into a fresh list, so an empty array yields a node with no
    /// children, which ToInfixString prints as "0.0" for PLUS and "1.0" otherwise.
    /// </summary>
    static _ExprTree FromOpcodeNary(int opcode, params _ExprTree[] args)
    {
      List<object> childlist = new List<object>(args.Length);
      for (int i = 0; i < args.Length; i++) {
        childlist.Add(args[i]);
      }
      return new _ExprTree(opcode, childlist);
    }
    internal static _ExprTree FromOpcodeUnary(int opcode, _ExprTree arg)
    {
      return FromOpcodeNary(opcode, arg);
    }
    internal static _ExprTree FromOpcodeBinary(int opcode,
                                                _ExprTree left, _ExprTree right)
    {
      return FromOpcodeNary(opcode, left, right);
    }
    internal static _ExprTree FromConstant(double a)
    {
      List<object> childlist = new List<object> {a};
      return new _ExprTree(GRB.Opcode.CONSTANT, childlist);
    }
    internal static _ExprTree FromVar(GRBVar v)
    {
      List<object> childlist = new List<object> {v};
      return new _ExprTree(GRB.Opcode.VARIABLE, childlist);
    }

    internal static _ExprTree FromPlus(params _ExprTree[] args)
    {
      return FromOpcodeNary(GRB.Opcode.PLUS, args);
    }
    internal static _ExprTree FromMinus(_ExprTree left, _ExprTree right)
    {
      return FromOpcodeBinary(GRB.Opcode.MINUS, left, right);
    }
    internal static _ExprTree FromMultiply(params _ExprTree[] args)
    {
      return FromOpcodeNary(GRB.Opcode.MULTIPLY, args);
    }
    internal static _ExprTree FromDivide(_ExprTree left, _ExprTree right)
    {
      return FromOpcodeBinary(GRB.Opcode.DIVIDE, left, right);
    }
    internal static _ExprTree FromUminus(_ExprTree arg)
    {
      return FromOpcodeUnary(GRB.Opcode.UMINUS, arg);
    }
    internal static _ExprTree FromSquare(_ExprTree arg)
    {
      return FromOpcodeUnary(GRB.Opcode.SQUARE, arg);
    }
    internal static _ExprTree FromSqrt(_ExprTree arg)
    {
      return FromOpcodeUnary(GRB.Opcode.SQRT, arg);
    }
    internal static _ExprTree FromSin(_ExprTree arg)
    {
      return FromOpcodeUnary(GRB.Opcode.SIN, arg);
    }
    internal static _ExprTree FromCos(_ExprTree arg)
    {
      return FromOpcodeUnary(GRB.Opcode.COS, arg);
    }
    internal static _ExprTree FromTan(_ExprTree arg)
    {
      return FromOpcodeUnary(GRB.Opcode.TAN, arg);
    }
    internal static _ExprTree FromPow(_ExprTree base_, _ExprTree exponent)
    {
      return FromOpcodeBinary(GRB.Opcode.POW, base_, exponent);
    }
    internal static _ExprTree FromExp(_ExprTree arg)
    {
      return FromOpcodeUnary(GRB.Opcode.EXP, arg);
    }
    internal static _ExprTree FromLog(_ExprTree arg)
    {
      return FromOpcodeUnary(GRB.Opcode.LOG, arg);
    }
    internal static _ExprTree FromLog2(_ExprTree arg)
    {
      return FromOpcodeUnary(GRB.Opcode.LOG2, arg);
    }
    internal static _ExprTree FromLog10(_ExprTree arg)
    {
      return FromOpcodeUnary(GRB.Opcode.LOG10, arg);
    }
    internal static _ExprTree FromLogistic(_ExprTree arg)
    {
      return FromOpcodeUnary(GRB.Opcode.LOGISTIC, arg);
    }
    internal static _ExprTree FromTanh(_ExprTree arg)
    {
      return FromOpcodeUnary(GRB.Opcode.TANH, arg);
    }
    internal static _ExprTree FromSignpow(_ExprTree base_, _ExprTree exponent)
    {
      return FromOpcodeBinary(GRB.Opcode.SIGNPOW, base_, exponent);
    }

    /// <summary>
    /// Yields the constant first, and only when it is nonzero, then one term per stored entry,
    /// skipping the multiply when the coefficient is exactly 1.0. For 3 + x + 2y this gives [3.0,
    /// x, MULTIPLY(2.0, y)]. Entries with a zero coefficient are still emitted, and repeated
    /// variables are not merged.
    /// </summary>
    static IEnumerable<_ExprTree> LinexprTerms(GRBLinExpr le)
    {
      double c = le.Constant;
      if (c != 0)
        yield return _ExprTree.FromConstant(c);
      for (int i=0; i<le.Size; ++i)
      {
        double coeff = le.GetCoeff(i);
        _ExprTree v = _ExprTree.FromVar(le.GetVar(i));
        if (coeff == 1.0)
          yield return v;
        else
          yield return _ExprTree.FromMultiply(_ExprTree.FromConstant(coeff), v);
      }
    }

    /// <summary>
    /// A term on the same variable twice becomes SQUARE, and any other pair becomes a product. For
    /// example, 2·x·x gives MULTIPLY(2.0, SQUARE(x)), x·y with coefficient 1.0 gives MULTIPLY(x,
    /// y), and 3·x·y gives a three-child MULTIPLY(3.0, x, y).
    /// </summary>
    static IEnumerable<_ExprTree> QuadexprTerms(GRBQuadExpr qe)
    {
      for (int i=0; i<qe.Size; ++i)
      {
        double coeff = qe.GetCoeff(i);
        GRBVar v1 = qe.GetVar1(i), v2 = qe.GetVar2(i);
        _ExprTree v1t = _ExprTree.FromVar(v1);
        if (v1.SameAs(v2))
        {
          _ExprTree sqr = _ExprTree.FromSquare(v1t);
          if (coeff == 1.0)
            yield return sqr;
          else
            yield return _ExprTree.FromMultiply(_ExprTree.FromConstant(coeff), sqr);
        }
        else
        {
          _ExprTree v2t = _ExprTree.FromVar(v2);
          if (coeff == 1.0)
            yield return _ExprTree.FromMultiply(v1t, v2t);
          else
            yield return _ExprTree.FromMultiply(_ExprTree.FromConstant(coeff),
                                                v1t, v2t);
        }
      }
    }

    /// <summary>
    /// A single term is returned bare. An expression with no terms and a zero constant yields a
    /// PLUS with no children.
    /// </summary>
    internal static _ExprTree FromLinExpr(GRBLinExpr le)
    {
      List<object> childs = new List<object>();
      foreach (var x in LinexprTerms(le))
        childs.Add(x);
      if (childs.Count == 1)
        // There's just one term. No need for an addition.
        return (_ExprTree)childs[0];
      return new _ExprTree(GRB.Opcode.PLUS, childs);
    }

    internal static _ExprTree FromQuadExpr(GRBQuadExpr qe)
    {
      List<object> childs = new List<object>();
      // Linear terms, including the constant, come before the quadratic ones, so the order of
      // children is fixed.
      foreach (var x in LinexprTerms(qe.LinExpr))
        childs.Add(x);
      foreach (var x in QuadexprTerms(qe))
        childs.Add(x);
      if (childs.Count == 1)
        // There's just one term. No need for an addition.
        return (_ExprTree)childs[0];
      return new _ExprTree(GRB.Opcode.PLUS, childs);
    }

    internal static _ExprTree CoerceToExprTree(object arg)
    {
      // A boxed int or float is not a double under "is", so it falls through to the exception
      // rather than being converted.
      if (arg is GRBNLExpr)
        return ((GRBNLExpr)arg).Root;
      else if (arg is GRBVar)
        return (_ExprTree)_ExprTree.FromVar((GRBVar)arg);
      else if (arg is GRBLinExpr)
        return (_ExprTree)_ExprTree.FromLinExpr((GRBLinExpr)arg);
      else if (arg is GRBQuadExpr)
        return (_ExprTree)_ExprTree.FromQuadExpr((GRBQuadExpr)arg);
      else if (arg is double)
        return _ExprTree.FromConstant((double)arg);
      else
      throw new GRBException("Unsupported operand '"+arg+"'",
                              GRB.ERROR_INVALID_ARGUMENT);
    }

    /// <summary>
    /// Nodes are numbered in preorder: each popped node gets the next index, and its children are
    /// pushed with that index as their parent. PLUS(x, 2.0) gives opcode [PLUS, VARIABLE,
    /// CONSTANT], data [-1.0, x, 2.0] and parent [-1, 0, 0], with -1 marking the root.
    /// </summary>
    internal void ToArrayRepr(out int[] opcode, out object[] data, out int[] parent)
    {
      List<int> opcodelist = new List<int>();
      List<object> datalist = new List<object>();
      List<int> parentlist = new List<int>();

      // Note: We need to push these onto the stack such that they come back off in same order
      Stack<Pair<_ExprTree, int>> stack = new Stack<Pair<_ExprTree, int>>();
      stack.Push(Pair.Create(this, -1));
      int index = -1;
      while (stack.Count > 0)
      {
        // Starting at -1 and incrementing before use makes the root index 0, matching the index
        // its children record when they are pushed.
        ++index;
        Pair<_ExprTree, int> parenttree = stack.Pop();
        _ExprTree tree = parenttree.Item1;
        int parent2 = parenttree.Item2;
        opcodelist.Add(tree.Opcode);
        parentlist.Add(parent2);
        if (tree.Opcode == GRB.Opcode.CONSTANT)
          datalist.Add((double)tree.Children[0]);
        else if (tree.Opcode == GRB.Opcode.VARIABLE)
          datalist.Add((GRBVar)tree.Children[0]);
        else
        {
          datalist.Add(_ExprTree.DefDataVal);
          // Children are pushed last-to-first, so they pop and get indices left-to-right.
          for (int i = tree.Children.Count - 1; i >= 0; --i)
            stack.Push(Pair.Create((_ExprTree)tree.Children[i], index));
        }
      }
      opcode = opcodelist.ToArray();
      data = datalist.ToArray();
      parent = parentlist.ToArray();
    }

    /// <summary>
    /// Walks the preorder arrays backwards, so every node's children are already on the stack when
    /// the node itself is reached. numchildren counts how many each parent has received. For [PLUS,
    /// VARIABLE, CONSTANT] with parent [-1, 0, 0], index 2 pushes 2.0, index 1 pushes x, and index
    /// 0 pops x then 2.0 to build PLUS(x, 2.0).
    /// </summary>
    internal static _ExprTree FromArrayRepr(int[] opcode, object[] data, int[] parent)
    {
      Stack<_ExprTree> stack = new Stack<_ExprTree>();
      int[] numchildren = new int[opcode.Length]; // Default value of all zeroes
      for (int index = opcode.Length-1; index >= 0; --index)
      {
        _ExprTree tree;
        if (opcode[index] == GRB.Opcode.CONSTANT)
          tree = FromConstant((double)data[index]);
        else if (opcode[index] == GRB.Opcode.VARIABLE)
          tree = FromVar((GRBVar)data[index]);
        else
        {
          List<object> childlist = new List<object>(numchildren[index]);
          for (int i=0; i<numchildren[index]; ++i)
          {
            // The most recently pushed child is the leftmost one, so popping restores
            // left-to-right order.
            childlist.Add(stack.Pop());
          }
          tree = new _ExprTree(opcode[index], childlist);
        }
        stack.Push(tree);
        // Index 0 is the root, whose parent entry is -1, so it is not counted.
        if (index > 0)
          numchildren[parent[index]]++;
      }
      // Empty arrays or a parent layout that leaves several subtrees unattached end here with an
      // error instead of returning a partial tree.
      if (stack.Count != 1)
        throw new GRBException("Invalid nonlinear expression tree",
                               GRB.ERROR_INVALID_ARGUMENT);
      return stack.Pop();
    }

    static string SafeVarName(GRBVar v)
    {
      // Needed since we support variables not in a model
      if (v.Index < 0)
        return "<Var>";
      return v.Get(GRB.StringAttr.VarName);
    }

    /// <summary>
    /// The invariant culture keeps '.' as the decimal separator, and integral values get ".0"
    /// appended so that 3 prints as "3.0". Exponent forms such as "1E+20" are left as they are.
    /// </summary>
    static string DoubleToString(double v)
    {
      string s = v.ToString(CultureInfo.InvariantCulture);
      if (s.IndexOf('.') < 0 && s.IndexOf('E') < 0 && s.IndexOf('e') < 0)
        s += ".0"; // Append ".0"
      return s;
    }

    /// <summary>
    /// The stack holds either subtrees still to render or literal strings to append as-is, pushed
    /// in reverse so they pop in reading order. Every opcode reached here must be a key in
    /// StrPriority.
    /// </summary>
    internal string ToInfixString()
    {
      StringBuilder result = new StringBuilder();
      Stack<object> stack = new Stack<object>();
      stack.Push(this);
      while (stack.Count > 0)
      {
        object next = stack.Pop();
        if (!(next is _ExprTree))
        {
          result.Append((string)next);
          continue;
        }
        _ExprTree tree = (_ExprTree)next;
        if (tree.Opcode == GRB.Opcode.CONSTANT)
          result.Append(DoubleToString((double)tree.Children[0]));
        else if (tree.Opcode == GRB.Opcode.VARIABLE)
          result.Append(SafeVarName((GRBVar)tree.Children[0]));
        else
        {
          Pair<string, string> prepostfix;
          if (StrUnaryOps.TryGetValue(tree.Opcode, out prepostfix))
          {
            string prefix = prepostfix.Item1, postfix = prepostfix.Item2;
            _ExprTree arg = (_ExprTree)tree.Children[0];
            // Function-style unaries have priority 100, the same as leaves, so their argument is
            // always wrapped: SIN(x) gives "sin(x)". SQUARE(x) gives "x**2", and UMINUS(PLUS(x,
            // y)) gives "-(x + y)".
            if (StrPriority[arg.Opcode] <= StrPriority[tree.Opcode])
              PushInfixStack(stack, prefix, "(", arg, ")", postfix);
            else
              PushInfixStack(stack, prefix, arg, postfix);
          }
          else if (StrBinaryOps.TryGetValue(tree.Opcode, out string prepostfix2))
          {
            // The right operand is wrapped when its priority is not higher, so a - (b - c) and a /
            // (b * c) keep their parentheses.
            int outerPri = StrPriority[tree.Opcode];

            _ExprTree rarg = (_ExprTree)tree.Children[1];
            if (StrPriority[rarg.Opcode] <= outerPri)
              PushInfixStack(stack, "(", rarg, ")");
            else
              stack.Push(rarg);

            stack.Push(prepostfix2);

            _ExprTree larg = (_ExprTree)tree.Children[0];
            int lpri = StrPriority[larg.Opcode];
            // Only MINUS uses a strict comparison on the left, so (a - b) - c prints as "a - b -
            // c". DIVIDE and POW still wrap an equal-priority left operand, giving "(a / b) / c".
            if (tree.Opcode == GRB.Opcode.MINUS)
            {
              if (lpri < outerPri)
                PushInfixStack(stack, "(", larg, ")");
              else
                stack.Push(larg);
            }
            else if (lpri <= outerPri)
              PushInfixStack(stack, "(", larg, ")");
            else
              stack.Push(larg);
          }
          else if (StrBinaryFuncs.TryGetValue(tree.Opcode,
                                              out string func))
          {
            _ExprTree larg = (_ExprTree)tree.Children[0];
            _ExprTree rarg = (_ExprTree)tree.Children[1];
            // parenthesize all the time
            PushInfixStack(stack, func, "(", larg, ", ", rarg, ")");
          }
          else if (tree.Children.Count == 0) // sums/prods with no children
          {
            if (tree.Opcode == GRB.Opcode.PLUS)
              result.Append("0.0");
            else
              result.Append("1.0");
          }
          else
          {
            // N-ary children are wrapped only when their priority is strictly lower. PLUS(PLUS(a,
            // b), c) prints as "a + b + c", and MULTIPLY(2.0, PLUS(x, y)) prints as "2.0 * (x +
            // y)".
            StrNaryOps.TryGetValue(tree.Opcode, out string op);
            int outerPri = StrPriority[tree.Opcode];
            for (int i = tree.Children.Count - 1; i >= 0; --i)
            {
              _ExprTree arg = (_ExprTree)tree.Children[i];
              if (StrPriority[arg.Opcode] < outerPri)
                PushInfixStack(stack, "(", arg, ")");
              else
                stack.Push(arg);

              // Children are pushed right-to-left with the operator pushed between neighbours, so
              // the separators come out between operands and never at either end.
              if (i > 0)
                stack.Push(op);
            }
          }
        }
      }
      return result.ToString();
    }

    static void PushInfixStack(Stack<object> stack, params object[] items)
    {
      for (int i = items.Length - 1; i >= 0; --i)
        stack.Push(items[i]);
    }

    /// <summary>
    /// A higher number binds tighter. Leaves and function-call forms get 100 so operators never
    /// wrap them, and UMINUS shares MINUS's priority 2.
    /// </summary>
    static readonly Dictionary<int, int> StrPriority = new Dictionary<int, int>
    {
      {GRB.Opcode.CONSTANT, 100},
      {GRB.Opcode.VARIABLE, 100},
      {GRB.Opcode.PLUS, 1},
      {GRB.Opcode.MULTIPLY, 3},
      {GRB.Opcode.MINUS, 2},
      {GRB.Opcode.DIVIDE, 4},
      {GRB.Opcode.POW, 6},
      {GRB.Opcode.UMINUS, 2},
      {GRB.Opcode.SQUARE, 6},
      {GRB.Opcode.SQRT, 100},
      {GRB.Opcode.SIN, 100},
      {GRB.Opcode.COS, 100},
      {GRB.Opcode.TAN, 100},
      {GRB.Opcode.EXP, 100},
      {GRB.Opcode.LOG, 100},
      {GRB.Opcode.LOG2, 100},
      {GRB.Opcode.LOG10, 100},
      {GRB.Opcode.LOGISTIC, 100},
      {GRB.Opcode.TANH, 100},
      {GRB.Opcode.SIGNPOW, 100}
    };

    /// <summary>
    /// Each entry is the text written before and after the operand, so SQUARE is a postfix "**2"
    /// and the rest are prefixes.
    /// </summary>
    static readonly Dictionary<int, Pair<string, string>> StrUnaryOps =
      new Dictionary<int, Pair<string, string>>
      {
        {GRB.Opcode.UMINUS, Pair.Create("-", "") },
        {GRB.Opcode.SQUARE, Pair.Create("", "**2")},
        {GRB.Opcode.SQRT, Pair.Create("sqrt", "")},
        {GRB.Opcode.SIN, Pair.Create("sin", "")},
        {GRB.Opcode.COS, Pair.Create("cos", "")},
        {GRB.Opcode.TAN, Pair.Create("tan", "")},
        {GRB.Opcode.EXP, Pair.Create("exp", "")},
        {GRB.Opcode.LOG, Pair.Create("log", "")},
        {GRB.Opcode.LOG2, Pair.Create("log2", "")},
        {GRB.Opcode.LOG10, Pair.Create("log10", "")},
        {GRB.Opcode.LOGISTIC, Pair.Create("logistic", "")},
        {GRB.Opcode.TANH, Pair.Create("tanh", "")}
      };
    static readonly Dictionary<int, string> StrBinaryOps =
      new Dictionary<int, string>
      {
        {GRB.Opcode.MINUS, " - "},
        {GRB.Opcode.DIVIDE, " / " },
        {GRB.Opcode.POW, " ** "},
      };
    static readonly Dictionary<int, string> StrNaryOps =
      new Dictionary<int, string>
      {
        {GRB.Opcode.PLUS, " + "},
        {GRB.Opcode.MULTIPLY, " * "},
      };
    static readonly Dictionary<int, string> StrBinaryFuncs =
      new Dictionary<int, string>
      {
        {GRB.Opcode.SIGNPOW, "signpow"},
      };
    /// <summary>
    /// Allows Pair.Create to infer the type arguments, so callers need not spell out the generic
    /// type.
    /// </summary>
    static class Pair
    {
      public static Pair<T1, T2> Create<T1, T2>(T1 item1, T2 item2) =>
        new Pair<T1, T2>(item1, item2);
    }
    /// <summary>
    /// A read-only two-field holder used for stack entries and the unary prefix and postfix table.
    /// </summary>
    sealed class Pair<T1, T2>
    {
      public readonly T1 Item1;
      public readonly T2 Item2;
      public Pair(T1 item1, T2 item2) {
        Item1 = item1;
        Item2 = item2;
      }
    }
  }
}

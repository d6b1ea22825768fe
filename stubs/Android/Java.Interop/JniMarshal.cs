// Stands in for the _JniMarshal_* delegate types the binding generator writes into each binding assembly.
using System;

// Each name spells the shape of a Java native method: P/L a reference, Z boolean, B byte, C char, S short, I int,
// J long, F float, D double, V void; the letters after the underscore are the return type.

public delegate void _JniMarshal_PPD_V (IntPtr p0, IntPtr p1, double p2);
public delegate void _JniMarshal_PPF_V (IntPtr p0, IntPtr p1, float p2);
public delegate void _JniMarshal_PPIIIIZ_V (IntPtr p0, IntPtr p1, int p2, int p3, int p4, int p5, bool p6);
public delegate IntPtr _JniMarshal_PPIIII_L (IntPtr p0, IntPtr p1, int p2, int p3, int p4, int p5);
public delegate void _JniMarshal_PPIIII_V (IntPtr p0, IntPtr p1, int p2, int p3, int p4, int p5);
public delegate int _JniMarshal_PPIII_I (IntPtr p0, IntPtr p1, int p2, int p3, int p4);
public delegate IntPtr _JniMarshal_PPIII_L (IntPtr p0, IntPtr p1, int p2, int p3, int p4);
public delegate int _JniMarshal_PPII_I (IntPtr p0, IntPtr p1, int p2, int p3);
public delegate IntPtr _JniMarshal_PPII_L (IntPtr p0, IntPtr p1, int p2, int p3);
public delegate void _JniMarshal_PPII_V (IntPtr p0, IntPtr p1, int p2, int p3);
public delegate void _JniMarshal_PPILI_V (IntPtr p0, IntPtr p1, int p2, IntPtr p3, int p4);
public delegate void _JniMarshal_PPILL_V (IntPtr p0, IntPtr p1, int p2, IntPtr p3, IntPtr p4);
public delegate void _JniMarshal_PPIL_V (IntPtr p0, IntPtr p1, int p2, IntPtr p3);
public delegate double _JniMarshal_PPI_D (IntPtr p0, IntPtr p1, int p2);
public delegate int _JniMarshal_PPI_I (IntPtr p0, IntPtr p1, int p2);
public delegate IntPtr _JniMarshal_PPI_L (IntPtr p0, IntPtr p1, int p2);
public delegate void _JniMarshal_PPI_V (IntPtr p0, IntPtr p1, int p2);
public delegate void _JniMarshal_PPJ_V (IntPtr p0, IntPtr p1, long p2);
public delegate void _JniMarshal_PPLIIII_V (IntPtr p0, IntPtr p1, IntPtr p2, int p3, int p4, int p5, int p6);
public delegate void _JniMarshal_PPLIII_V (IntPtr p0, IntPtr p1, IntPtr p2, int p3, int p4, int p5);
public delegate IntPtr _JniMarshal_PPLILLL_L (IntPtr p0, IntPtr p1, IntPtr p2, int p3, IntPtr p4, IntPtr p5, IntPtr p6);
public delegate IntPtr _JniMarshal_PPLILL_L (IntPtr p0, IntPtr p1, IntPtr p2, int p3, IntPtr p4, IntPtr p5);
public delegate IntPtr _JniMarshal_PPLI_L (IntPtr p0, IntPtr p1, IntPtr p2, int p3);
public delegate void _JniMarshal_PPLI_V (IntPtr p0, IntPtr p1, IntPtr p2, int p3);
public delegate void _JniMarshal_PPLLI_V (IntPtr p0, IntPtr p1, IntPtr p2, IntPtr p3, int p4);
public delegate void _JniMarshal_PPLLL_V (IntPtr p0, IntPtr p1, IntPtr p2, IntPtr p3, IntPtr p4);
public delegate void _JniMarshal_PPLL_V (IntPtr p0, IntPtr p1, IntPtr p2, IntPtr p3);
public delegate void _JniMarshal_PPLZL_V (IntPtr p0, IntPtr p1, IntPtr p2, bool p3, IntPtr p4);
public delegate void _JniMarshal_PPLZ_V (IntPtr p0, IntPtr p1, IntPtr p2, bool p3);
public delegate IntPtr _JniMarshal_PPL_L (IntPtr p0, IntPtr p1, IntPtr p2);
public delegate void _JniMarshal_PPL_V (IntPtr p0, IntPtr p1, IntPtr p2);
public delegate void _JniMarshal_PPZL_V (IntPtr p0, IntPtr p1, bool p2, IntPtr p3);
public delegate void _JniMarshal_PPZZ_V (IntPtr p0, IntPtr p1, bool p2, bool p3);
public delegate IntPtr _JniMarshal_PPZ_L (IntPtr p0, IntPtr p1, bool p2);
public delegate void _JniMarshal_PPZ_V (IntPtr p0, IntPtr p1, bool p2);
public delegate double _JniMarshal_PP_D (IntPtr p0, IntPtr p1);
public delegate float _JniMarshal_PP_F (IntPtr p0, IntPtr p1);
public delegate int _JniMarshal_PP_I (IntPtr p0, IntPtr p1);
public delegate IntPtr _JniMarshal_PP_L (IntPtr p0, IntPtr p1);
public delegate void _JniMarshal_PP_V (IntPtr p0, IntPtr p1);
public delegate bool _JniMarshal_PP_Z (IntPtr p0, IntPtr p1);
